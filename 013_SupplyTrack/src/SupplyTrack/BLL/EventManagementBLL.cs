/*
 * Builds event-management rows for a document and enriches each one with the SCM purchase invoices
 * tied to it, their service details and the hours elapsed between milestones. When given an SCM
 * invoice id, Select first expands it into the documents that invoice was billed against, queries
 * once per document kind and concatenates the results. Any other finder goes straight to the
 * generic query. Every DAL created here is bound to the class's shared mapper, so all lookups use
 * one session. GetFinder turns a document type and id into the finder that Select expects.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using Brimelor.Shared.Enums;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Description: <para>Class that performs application logic of associated EventManagement object.</para>
    /// </summary>
    public class EventManagementBLL : GenericBLL<EventManagement, EventManagementDAL, int, EventManagementFinder>
    {
        public EventManagementBLL(LoginInfo info) : base(info) { }

        public override IList<EventManagement> Select(EventManagementFinder param)
        {
            // Starts as a List<EventManagement>. The AddRange calls below cast lst back to List,
            // so any list that base.Select assigns to it must also be a List<EventManagement>.
            IList<EventManagement> lst = new List<EventManagement>();
            
            // A positive SCM invoice id switches to document expansion: the relations of that
            // invoice are read, and their document ids are grouped by kind into comma-separated
            // strings.
            if (param.IdInvoiceSCM > 0)
            {
                RelFacturaDetalleServicioDocumentoFinder fFinder = new RelFacturaDetalleServicioDocumentoFinder();
                fFinder.IdInvoiceSCM = param.IdInvoiceSCM;
                IList<SupplyTrack.Objects.RelFacturaDetalleServicioDocumento> lstDocuments = SelectRelFacturaDetalleServicioDocumento(fFinder);
                String strBL = String.Empty, strPedimentos = String.Empty, strReceiving = String.Empty, strCargoRelease = String.Empty, strInvoiceDetail = String.Empty, strInvoice = String.Empty;

                foreach (SupplyTrack.Objects.RelFacturaDetalleServicioDocumento o in lstDocuments)
                {
                    // Type -1 counts only when it carries a positive document id. Types -1 and 4
                    // go to the invoice list, 3 to BL, 1 and 2 to pedimento, 5 to receiving and 8
                    // to cargo release; any other type adds nothing here. Each hit sets the
                    // caller's IdInvoiceSCM to -1, so later queries with that finder no longer
                    // filter by the SCM invoice.
                    switch (o.IdTipoDocumento)
                    {
                        case -1:
                            if (o.IdDocumento > 0)
                            {
                                strInvoice += o.IdDocumento + ",";
                                param.IdInvoiceSCM = -1;
                            }
                            break;
                        case 3://BL
                            strBL += o.IdDocumento + ",";
                            param.IdInvoiceSCM = -1;
                            break;
                        case 4:
                            strInvoice += o.IdDocumento + ",";
                            param.IdInvoiceSCM = -1;
                            break;
                        case 1://PEDIMENTO
                        case 2:
                            strPedimentos += o.IdDocumento + ",";
                            param.IdInvoiceSCM = -1;
                            break;
                        case 5:
                            strReceiving += o.IdDocumento + ",";
                            param.IdInvoiceSCM = -1;
                            break;
                        case 8:
                            strCargoRelease += o.IdDocumento + ",";
                            param.IdInvoiceSCM = -1;
                            break;
                    }
                    // Checked independently of the document type, so one relation row can feed
                    // both a document list and the invoice-detail list.
                    if (o.IdInvoiceDetail > 0)//InvoiceDetail
                    {
                        strInvoiceDetail += o.IdInvoiceDetail + ",";
                        param.IdInvoiceSCM = -1;
                    }
                }

                if (!strBL.Equals(String.Empty))
                {
                    // Drops the trailing comma, so "12,15," becomes "12,15". The BL query reuses
                    // the caller's finder, which keeps its other filters, and replaces lst with
                    // the result.
                    param.LstBL = strBL.Remove(strBL.Length - 1, 1);
                    lst = base.Select(param);
                }
                if (!strPedimentos.Equals(String.Empty))
                {
                    // Each remaining kind uses a fresh finder that holds only its id list, so the
                    // caller's other filters do not apply. Results are appended to lst in this
                    // order: pedimento, receiving, cargo release, invoice detail, invoice.
                    param = new EventManagementFinder();
                    param.LstPedimento = strPedimentos.Remove(strPedimentos.Length - 1, 1);
                    ((List<EventManagement>)lst).AddRange(base.Select(param));
                }
                if (!strReceiving.Equals(String.Empty))
                {
                    param = new EventManagementFinder();
                    param.LstReception = strReceiving.Remove(strReceiving.Length - 1, 1);
                    ((List<EventManagement>)lst).AddRange(base.Select(param));
                }
                if (!strCargoRelease.Equals(String.Empty))
                {
                    param = new EventManagementFinder();
                    param.LstCargoRelease = strCargoRelease.Remove(strCargoRelease.Length - 1, 1);
                    ((List<EventManagement>)lst).AddRange(base.Select(param));
                }
                if (!strInvoiceDetail.Equals(String.Empty))
                {
                    param = new EventManagementFinder();
                    param.LstInvoiceDetail = strInvoiceDetail.Remove(strInvoiceDetail.Length - 1, 1);
                    ((List<EventManagement>)lst).AddRange(base.Select(param));
                }
                if (!strInvoice.Equals(String.Empty))
                {
                    param = new EventManagementFinder();
                    param.LstInvoice = strInvoice.Remove(strInvoice.Length - 1, 1);
                    ((List<EventManagement>)lst).AddRange(base.Select(param));
                }
                // Fallback when nothing came back. If no relation matched, param is still the
                // caller's finder with its SCM invoice id. Otherwise param is the last finder used
                // above, so that query runs once more.
                if (lst.Count.Equals(0))
                {
                    lst = base.Select(param);
                }
                
            }
            else
            {
                lst = base.Select(param);
            }

            FacturaCompraDAL facturaDAL = GetFacturaDAL();


            // For each event, every linked document with a positive id (BL, WMS reception, cargo
            // release, prepediment, commercial invoice) is resolved to its SCM purchase invoices,
            // and those invoices get their service details attached.
            foreach (EventManagement eventObj in lst)
            {
                if (eventObj.IdBL > 0)
                {
                    eventObj.LstBLSCM = facturaDAL.Select(new SupplyTrack.Objects.FacturaFinder()
                    {
                        SCM = true,
                        IdDocumentoTransporte = eventObj.IdBL
                    });
                    this.RelateServicesToSCM(eventObj.LstBLSCM);
                }
                if (eventObj.IdWMS > 0)
                {
                    eventObj.LstWMSSCM = facturaDAL.Select(new SupplyTrack.Objects.FacturaFinder()
                    {
                        SCM = true,
                        IdReception = eventObj.IdWMS
                    });
                    this.RelateServicesToSCM(eventObj.LstWMSSCM);
                }
                if (eventObj.IdCargoRelease > 0)
                {
                    eventObj.LstCargoReleaseSCM = facturaDAL.Select(new SupplyTrack.Objects.FacturaFinder()
                    {
                        SCM = true,
                        IdCargoRelease = eventObj.IdCargoRelease
                    });
                    this.RelateServicesToSCM(eventObj.LstCargoReleaseSCM);
                }
                if (eventObj.IdPrepediment > 0)
                {
                    eventObj.LstPedimentoSCM = facturaDAL.Select(new SupplyTrack.Objects.FacturaFinder()
                    {
                        SCM = true,
                        IdImportDocument = eventObj.IdPrepediment
                    });
                }
                // A prepediment can be matched as an import or an export document, so export-side
                // invoices are appended to the import list. The cast requires the DAL to return a
                // List<FacturaCompra>.
                if (eventObj.IdPrepediment > 0)
                {
                    ((List<FacturaCompra>)eventObj.LstPedimentoSCM).AddRange(facturaDAL.Select(new SupplyTrack.Objects.FacturaFinder()
                    {
                        SCM = true,
                        IdExportDocument = eventObj.IdPrepediment
                    }));
                    this.RelateServicesToSCM(eventObj.LstPedimentoSCM);
                }
                if (eventObj.IdInvoice > 0)
                {
                    // Tries the invoice-linked SCM purchase invoices first, and repeats with
                    // SCMUnrelated set when none exist. If either query finds something, the
                    // event's own invoice number and date are cleared to empty and
                    // DateTime.MinValue.
                    eventObj.LstInvoiceSCM = facturaDAL.Select(new SupplyTrack.Objects.FacturaFinder() { SCM = true, IdFactura = eventObj.IdInvoice });
                    if (eventObj.LstInvoiceSCM.Count == 0)
                    {
                        eventObj.LstInvoiceSCM = facturaDAL.Select(new SupplyTrack.Objects.FacturaFinder() 
                        { 
                            SCM = true,
                            SCMUnrelated = true,
                            IdFactura = eventObj.IdInvoice 
                        });
                    }
                    if (eventObj.LstInvoiceSCM.Count > 0)
                    {

                        eventObj.InvoiceNumber = string.Empty;
                        eventObj.InvoiceDate = DateTime.MinValue;
                    }

                    this.RelateServicesToSCM(eventObj.LstInvoiceSCM);
                }
              

                // DateTime.MinValue marks a missing milestone, and the Value reads assume none of
                // these nullable dates is null. T4 is the hours from BL to YMS; for example, 08:00
                // to 20:00 on the same day gives 12.
                if (!eventObj.BLDate.Value.Equals(DateTime.MinValue) && !eventObj.YMSDate.Equals(DateTime.MinValue))
                    eventObj.T4 = (eventObj.YMSDate.Value - eventObj.BLDate.Value).TotalHours;

                // T5 is YMS to WMS, or BL to WMS when there is no YMS date. For example, BL at
                // 00:00 on one day and WMS at 12:00 the next gives 36.
                if (!eventObj.YMSDate.Value.Equals(DateTime.MinValue) && !eventObj.WMSDate.Equals(DateTime.MinValue))
                    eventObj.T5 = (eventObj.WMSDate.Value - eventObj.YMSDate.Value).TotalHours;
                else if (!eventObj.BLDate.Value.Equals(DateTime.MinValue) && !eventObj.WMSDate.Equals(DateTime.MinValue))
                    eventObj.T5 = (eventObj.WMSDate.Value - eventObj.BLDate.Value).TotalHours;

                // T6 is WMS to cargo release, and T7 is cargo release to withdrawal. A span whose
                // dates are missing keeps whatever value the object already held.
                if (!eventObj.WMSDate.Value.Equals(DateTime.MinValue) && !eventObj.CargoReleaseDate.Value.Equals(DateTime.MinValue))
                    eventObj.T6 = (eventObj.CargoReleaseDate.Value - eventObj.WMSDate.Value).TotalHours;
                if (!eventObj.WWithdrawalDate.Value.Equals(DateTime.MinValue) && !eventObj.CargoReleaseDate.Value.Equals(DateTime.MinValue))
                    eventObj.T7 = (eventObj.WWithdrawalDate.Value - eventObj.CargoReleaseDate.Value).TotalHours;

                // Total adds only T4, T5 and T6; T7 is kept separate.
                eventObj.Total = eventObj.T4 + eventObj.T5 + eventObj.T6;
            }

            return lst;
        }

        #region DAL

        /// <summary>
        /// Gets an instance of the DAL
        /// </summary>
		/// <returns>An instance of the FacturaCompraDAL</returns>
        private FacturaCompraDAL GetFacturaDAL()
        {
            // Binds the new DAL to the shared mapper. Any failure is rethrown as a plain Exception
            // that carries the original message but not the inner exception.
            try
            {
				return new FacturaCompraDAL() { Map = this.mapper };
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:EventManagementBLL.cs; Class:FacturaCompraDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Reads an SCM invoice's document relations through a DAL on the shared mapper. Failures
        /// become a plain Exception with a tier and location prefix and only the original message.
        /// </summary>
        private IList<RelFacturaDetalleServicioDocumento> SelectRelFacturaDetalleServicioDocumento(RelFacturaDetalleServicioDocumentoFinder relFDSDFinder)
        {
            try
            {
                RelFacturaDetalleServicioDocumentoDAL relFDSDDAL = new RelFacturaDetalleServicioDocumentoDAL() { Map = this.mapper };
                return relFDSDDAL.Select(relFDSDFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:EventManagementBLL.cs; Class:RelFacturaDetalleServicioDocumentoDAL; Method:Select;\n" + ex.Message);
            }
        }

		/// <summary>
		/// Gets a list of FacturaDetalleServicio
		/// </summary>
		/// <param name="facturaDetalleFinder">Finder to get the calculation details</param>
		/// <returns>List of FacturaDetalleServicio</returns>
        private IList<FacturaDetalleServicio> SelectFacturaDetalleServicio(FacturaDetalleFinder facturaDetalleFinder)
        {
            try
            {
                FacturaDetalleServicioDAL fDSDAL = new FacturaDetalleServicioDAL() { Map = this.mapper };
                return fDSDAL.Select(facturaDetalleFinder);
            }
            catch (Exception ex)
            {
                // Unlike the two helpers above, this wrapper keeps the original exception as its
                // inner exception.
                throw new Exception("Error- Tier DAL; Location:EventManagementBLL.cs; Class:FacturaDetalleServicioDAL; Method:Select;\n" + ex.Message,ex);
            }
        }
        #endregion

        #region BLL

        /// <summary>
        /// Generates the calculation details by a list of invoices
        /// </summary>
        /// <param name="lst">List of invoices</param>
        private void RelateServicesToSCM(IList<FacturaCompra> lst)
        {
            // One finder is reused for every invoice, with IdFactura overwritten on each pass. The
            // details are assigned onto each invoice in place, so the caller's list objects are
            // changed.
            FacturaDetalleFinder fDFinder = new FacturaDetalleFinder();
            
            foreach (FacturaCompra o in lst)
            {
                fDFinder.IdFactura = o.IdFactura;
                fDFinder.Culture = this.culture;
                o.DetallesServicios = this.SelectFacturaDetalleServicio(fDFinder);
            }
        }

        #endregion

        /// <summary>
        /// Gets the correct finder by the document type
        /// </summary>
        /// <param name="p_typeDoc">document type to evaluate</param>
        /// <param name="p_idDocument">document id</param>
        public EventManagementFinder GetFinder(DocumentGeneralType p_typeDoc, int p_idDocument)
        {
            EventManagementFinder eFinder = new EventManagementFinder();
            // Several types share a field. OrdenCompraServicio, OrdenMaquila and Requisicion set
            // IdOrder; FacturaComercial and LogTablas set IdInvoice. FacturacionSCM and
            // AnticiposNomina set IdInvoiceSCM, which makes Select expand that invoice's
            // documents. PackingList, Recepcion, Contabilidad and any unlisted type return an
            // empty finder.
            switch (p_typeDoc)
            {
                case DocumentGeneralType.OrdenCompraServicio:
                    eFinder.IdOrder = p_idDocument;
                    break;
                case DocumentGeneralType.FacturaComercial:
                    eFinder.IdInvoice = p_idDocument;
                    break;
                case DocumentGeneralType.BLGuia:
                    eFinder.IdBL = p_idDocument;
                    break;
                case DocumentGeneralType.YMS:
                    eFinder.IdYMS = p_idDocument;
                    break;
                case DocumentGeneralType.WMS:
                    eFinder.IdWMS = p_idDocument;
                    break;
                case DocumentGeneralType.PackingList:
                    break;
                case DocumentGeneralType.OrdenMaquila:
                    eFinder.IdOrder = p_idDocument;
                    break;
                case DocumentGeneralType.CargoRelease:
                    eFinder.IdCargoRelease = p_idDocument;
                    break;
                case DocumentGeneralType.FacturacionSCM:
                    eFinder.IdInvoiceSCM = p_idDocument;
                    break;
                case DocumentGeneralType.Prepedimento:
                    eFinder.IdPrepedimento = p_idDocument;
                    break;
                case DocumentGeneralType.Recepcion:
                    break;
                case DocumentGeneralType.Requisicion:
                    eFinder.IdOrder = p_idDocument;
                    break;
                case DocumentGeneralType.LogTablas:
                    eFinder.IdInvoice = p_idDocument;
                    break;
                case DocumentGeneralType.Contabilidad:
                    break;
                case DocumentGeneralType.AnticiposNomina:
                    eFinder.IdInvoiceSCM = p_idDocument;
                    break;
            }
            return eFinder;
        }
    }       
}
