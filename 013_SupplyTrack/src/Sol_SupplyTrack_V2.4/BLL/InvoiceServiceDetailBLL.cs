/*
 * Manages service lines on invoices. It validates each line, numbers it within its invoice,
 * converts its unit price into the invoice currency, and stores it with its tax links. It then
 * links the stored line to documents such as BLs, pedimentos, purchase invoices, receptions,
 * third-party invoices, cargo releases and insurance. Most public insert methods first call
 * insertManually to create the line and then relate it. If relating fails, they call
 * PhysicalDelete, which removes the line and its relations, and reset the line id to -1 before
 * rethrowing. Many private helpers wrap one DAL call in their own
 * BeginTransaction/CommitTransaction on the shared mapper. Others, including those ending in DAL
 * or WithoutTransactions, make the bare DAL call and leave the transaction to a caller such as
 * relateServiceDetailsToDocument.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Resources;
using System.Web;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business logic for invoice service lines built on GenericBLL with Int32 keys. Insert, Select
    /// by id and the finder-based Select come from the base. So do the mapper, culture, login, li
    /// and Connection members used throughout this class.
    /// </summary>
    public class InvoiceServiceDetailBLL : GenericBLL<InvoiceServiceDetail, InvoiceServiceDetailDAL, Int32, InvoiceServiceDetailFinder>
    {

        /// <summary>
        /// Passes the caller's login info to the base. The class later reads it through login, for
        /// the Login field of relation rows, and through li, for error reports.
        /// </summary>
        public InvoiceServiceDetailBLL(LoginInfo info) : base(info) { }

        #region PRIVATE METHODS

        /// <summary>
        /// Checks that the line's service exists in the catalog and that its ids, quantity and unit
        /// price are in range. It then assigns the line's Item number from CalculateItem and writes
        /// it back into the passed object. Callers therefore run it before the line is inserted,
        /// and any failure throws before anything is stored.
        /// </summary>
        private void ValidateServiceDetailFields(InvoiceServiceDetail invoiceServiceDetail)
        {
            // The DAL is given the shared mapper so its query runs on the same session as the rest
            // of this class.
            CatServiceDAL catServiceDAL = new CatServiceDAL();
            catServiceDAL.Map = mapper;

            CatService catService = new CatService();

            try
            {
                // The catalog lookup runs in its own short transaction, using the line's IdService
                // and the current culture.
                mapper.BeginTransaction();
                catService = catServiceDAL.Select(invoiceServiceDetail.IdService, culture);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Rolling back before rethrowing ends the transaction this helper opened. The
                // caller then gets a plain Exception carrying the DAL message.
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:CatServiceDAL; Method:Select;\n" + ex.Message);
            }
            // This catalog check runs before the IdService range check below, so the lookup is
            // made with whatever IdService the line holds, even a value below 1.
            if (catService == null) throw new SupplyTrackValidationException("1BLL133");


            int Item = 0;

            // Ids must be positive, quantity at least 1 and unit price above zero. The first
            // failing rule throws its own validation code, so one call reports at most one error.
            if (invoiceServiceDetail.IdInvoice < 1)
                throw new SupplyTrackValidationException("1BLL121");
            if (invoiceServiceDetail.IdAnnex < 1)
                throw new SupplyTrackValidationException("1BLL122");
            if (invoiceServiceDetail.IdService < 1)
                throw new SupplyTrackValidationException("1BLL123");
            if (invoiceServiceDetail.Quantity < 1)
                throw new SupplyTrackValidationException("1BLL124");
            if (invoiceServiceDetail.UnitaryPrice <= 0)
                throw new SupplyTrackValidationException("1BLL125");

            // A 0 result means either that the requested Item clashes with another line of the
            // same invoice, or that an already stored line was passed with Item 0. Both become
            // 1BLL126 here.
            Item = CalculateItem(invoiceServiceDetail.IdInvoice, invoiceServiceDetail.Item, invoiceServiceDetail.IdInvoiceServiceDetail);
            if (Item == 0)
                throw new SupplyTrackValidationException("1BLL126");
            
            invoiceServiceDetail.Item = Item;
        }


        /// <summary>
        /// Reads the stored line by id in its own transaction and returns its Domestic flag.
        /// </summary>
        private bool ValidateServiceDetailTaxs(int IdInvoiceServiceDetail)
        {
            InvoiceServiceDetailDAL invoiceService = new InvoiceServiceDetailDAL();
            invoiceService.Map = mapper;

            InvoiceServiceDetail invoiceServiceDetail = new InvoiceServiceDetail();

            try
            {
                mapper.BeginTransaction();
                invoiceServiceDetail = invoiceService.Select(IdInvoiceServiceDetail);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:FacturaDetalleServicioDAL; Method:Select;\n" + ex.Message);
            }        
        
            return invoiceServiceDetail.Domestic;
        }


        /// <summary>
        /// Loads an annex from the catalog in the current culture inside its own transaction. A
        /// null result becomes validation code 1BLL128 instead of a null return.
        /// </summary>
        private CatAnnexe SelectAnnexe(int idAnnex)
        {
            CatAnnexeDAL catAnnexeDAL = new CatAnnexeDAL();
            catAnnexeDAL.Map = mapper;

            CatAnnexe catAnnexe = new CatAnnexe();

            try
            {
                mapper.BeginTransaction();
                catAnnexe = catAnnexeDAL.Select(idAnnex, base.Culture);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:InvoiceServiceDetailBLL.cs; Class:CatAnnexeDAL; Method:Select;\n" + ex.Message);
            }
            // Because of this check, a caller that gets a value back always gets a non-null annex.
            if (catAnnexe == null) throw new SupplyTrackValidationException("1BLL128");
            return catAnnexe;
        }


        /// <summary>
        /// Works out the Item number for a line by scanning every stored line of the same invoice.
        /// It tracks the highest Item seen. It sets exist to 1 when another line uses the requested
        /// item and to 2 when the line itself is found. Since exist is overwritten on each matching
        /// row, the last matching row in list order decides the result.
        /// </summary>
        private int CalculateItem(int idInvoice, int item, int idInvoiceServiceDetail)
        {
            int newItem = 0;
            int exist = 0;
            InvoiceServiceDetailDAL invoiceServiceDetailDAL = new InvoiceServiceDetailDAL();
            invoiceServiceDetailDAL.Map = mapper;
            // The finder filters only by invoice and culture, so all lines of that invoice take
            // part in the maximum and the clash test.
            InvoiceServiceDetailFinder finder = new InvoiceServiceDetailFinder();
            finder.IdInvoice = idInvoice;
            finder.Culture = culture;
            IList<InvoiceServiceDetail> lstInvoiceServiceDetails = null;
            try
            {
                mapper.BeginTransaction();
                lstInvoiceServiceDetails = invoiceServiceDetailDAL.Select(finder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:InvoiceServiceDetailBLL.cs; Class:invoiceServiceDetailDAL; Method:Select;\n" + ex.Message);
            }

            // A null or empty list leaves newItem and exist at 0, so the first line of an invoice
            // that asks for no particular Item gets 10.
            if (lstInvoiceServiceDetails != null && lstInvoiceServiceDetails.Count > 0)
            {
                foreach (InvoiceServiceDetail insvcm in lstInvoiceServiceDetails)
                {
                    if (newItem < insvcm.Item)
                        newItem = insvcm.Item;

                    // A clash needs the same Item on a line with a different id. A line
                    // resubmitted with its own Item is therefore not treated as a clash with
                    // itself.
                    if (item == insvcm.Item && idInvoiceServiceDetail != insvcm.IdInvoiceServiceDetail)
                        exist = 1;

                    if (idInvoiceServiceDetail == insvcm.IdInvoiceServiceDetail)
                        exist = 2;
                }
            }

            switch (exist)
            {
                case 0:
                    // Case 0 with a non-positive item auto-numbers in steps of 10 above the
                    // current maximum. A positive item is kept as requested.
                    newItem = (item <= 0 ? newItem + 10 : item);
                    break;
                case 1:
                    newItem = 0;
                    break;
                case 2:
                    newItem = item;
                    break;
            }

            return newItem;
        }


        /// <summary>
        /// Classifies an incoming tax against its stored copy. It returns 1 when the stored tax is
        /// not a template, 0 when it is a template with the same Rate, Name and TaxOverTax, and 2
        /// when it is a template that differs in any of those three. InsertUpdateTax then uses that
        /// value to choose between leaving, updating and inserting.
        /// </summary>
        private int ComparateTaxs(Tax taxNew, Tax taxSource)
        {
            int Exist = 0;

            // A non-template stored tax is always reported as 1, whatever its values, so
            // InsertUpdateTax updates it in place.
            if (!taxSource.Template)
                Exist = 1;
            else
            {
                if (taxNew.Rate == taxSource.Rate && taxNew.Name == taxSource.Name && taxNew.TaxOverTax == taxSource.TaxOverTax)
                {
                    Exist = 0;
                }
                else
                {
                    Exist = 2;
                }
            }

            // Whatever the result, the incoming tax is set active and takes the stored tax's
            // effective dates. The caller's dates are therefore replaced by the stored ones before
            // any update or insert.
            taxNew.Active = true;
            taxNew.FinalEffectiveDate = taxSource.FinalEffectiveDate;
            taxNew.InitialEffectiveDate = taxSource.InitialEffectiveDate;
            
            return Exist;
        }



        /// <summary>
        /// Rejects a tax change with 1BLL0040 when a tax with the same Rate, Name and TaxOverTax is
        /// among those TaxDAL returns for IdFacturaDetalle set to this line id. The read runs in
        /// its own transaction.
        /// </summary>
        private void ValidateUpdateTax(Tax taxSource, int idInvoiceServiceDetail)
        {
            TaxDAL taxDAL = new TaxDAL();
            taxDAL.Map = mapper;
            TaxFinder taxFinder = new TaxFinder();

            IList<Tax> lstTax = null;

            taxFinder.IdFacturaDetalle = idInvoiceServiceDetail;

            try
            {
                mapper.BeginTransaction();
                lstTax = taxDAL.Select(taxFinder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:TaxDAL; Method:Select;\n" + ex.Message);
            }

            // A single match is enough to throw. With no taxes returned, the change goes ahead.
            if (lstTax.Count > 0)
            {
                foreach (Tax tax1 in lstTax)
                {
                    if (tax1.Rate == taxSource.Rate && tax1.Name == taxSource.Name && tax1.TaxOverTax == taxSource.TaxOverTax)
                    {
                        throw new SupplyTrackValidationException("1BLL0040");
                    }
                }
            }        
        }


        /// <summary>
        /// Decides whether an incoming tax is left as stored, updates its stored row, or becomes a
        /// new row, and returns the id to link. It loads the stored tax by IdTax, classifies it
        /// with ComparateTaxs, runs ValidateUpdateTax for results 1 and 2, and then writes
        /// accordingly.
        /// </summary>
        private int InsertUpdateTax(Tax tax, int idInvoiceServiceDetail)
        {
            TaxDAL taxDAL = new TaxDAL();
            taxDAL.Map = mapper;
            TaxFinder taxFinder = new TaxFinder();

            Tax taxEqual = new Tax();

            int idTax;

            int Exist = 0;

            try
            {
                mapper.BeginTransaction();
                taxEqual = taxDAL.Select(tax.IdTax);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:TaxDAL; Method:Select;\n" + ex.Message);
            }

            // When no stored tax is found, Exist stays 0. Nothing is written and the incoming
            // IdTax is returned unchanged.
            if (taxEqual != null)
            {
                Exist = ComparateTaxs(tax, taxEqual);

                // Result 0 skips the duplicate check because nothing is written for it.
                if (Exist > 0)
                    ValidateUpdateTax(tax, idInvoiceServiceDetail);
            }

            switch (Exist)
            {
                case 0:
                    break;
                // Case 1 overwrites the stored row with the incoming values in its own
                // transaction. The id stays the same.
                case 1:
                    //Account exist in Templates n= times;
                    //The template is considered as an Original;
                    //The Tax update the information of Original;
                    try
                    {
                        mapper.BeginTransaction();
                        taxDAL.Update(tax);
                        mapper.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        mapper.RollBackTransaction();
                        throw new System.Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:TaxDAL; Method:Update;\n" + ex.Message);
                    }
                    break;
                // Case 2 clears Template before inserting, so the new row is stored as a
                // non-template. IdTax then takes the new row's id from Insert, and that id is the
                // one the caller links.
                case 2:
                    //Account exist in Templates n= times; and some with difference data;
                    //The Tax insert a new Original Tax and the template is not considered as original;
                    tax.Template = false;
                    try
                    {
                        mapper.BeginTransaction();
                        tax.IdTax = taxDAL.Insert(tax);
                        mapper.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        mapper.RollBackTransaction();
                        throw new System.Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:TaxDAL; Method:Insert;\n" + ex.Message);
                    }
                    break;
            }

            // For results 0 and 1 this is the original IdTax. For result 2 it is the id of the
            // newly inserted row.
            idTax = tax.IdTax;

            return idTax;
        }


        /// <summary>
        /// Copies the tax id, line id and detail-type flag into a relation object. Callers reuse
        /// one object, so all three fields are overwritten on every call.
        /// </summary>
        private void FillRelFacturaDetalleTaxFields(RelFacturaDetalleTax relFacturaDetalleTax, int IdTax, int idInvoiceServiceDetail, bool Type)
        {
            relFacturaDetalleTax.IdTax = IdTax;
            relFacturaDetalleTax.IdDetalleFactura = idInvoiceServiceDetail;
            relFacturaDetalleTax.TipoDetalle = Type;
        }


        /// <summary>
        /// Links each tax in the list to a service line. A null or empty list does nothing. The
        /// type flag is stored as TipoDetalle. The callers here pass true, which is the flag
        /// PhysicalDelete uses when removing these links.
        /// </summary>
        void InsertRelationTaxes(IList<Tax> lstTaxs, int idInvoiceServiceDetail, bool type)
        {
            RelFacturaDetalleTaxDAL relFacturaDetalleTaxDAL = new RelFacturaDetalleTaxDAL();
            relFacturaDetalleTaxDAL.Map = mapper;
            // One relation object and one finder are reused for all taxes. Every field they use is
            // reset inside the loop, so no value leaks from one tax to the next.
            RelFacturaDetalleTax relFacturaDetalleTax = new RelFacturaDetalleTax();
            RelFinder relFinder = new RelFinder();

            IList<RelFacturaDetalleTax> lstRelFacturaDetalleTax = null;

            if ((lstTaxs != null) && (lstTaxs.Count > 0))
            {
                // Each tax is first resolved through InsertUpdateTax, because the relation row
                // needs the final tax id, which may be a newly inserted one.
                foreach (Tax tax in lstTaxs)
                {
                    //GUARDAR LOS IMPUESTOS PRIMERO!!
                    tax.IdTax = InsertUpdateTax(tax, idInvoiceServiceDetail);

                    FillRelFacturaDetalleTaxFields(relFacturaDetalleTax, tax.IdTax, idInvoiceServiceDetail, type);

                    // The lookup pairs this line id with the resolved tax id to see whether the
                    // link already exists.
                    relFinder.MainId = idInvoiceServiceDetail;
                    relFinder.SecondaryId = tax.IdTax;

                    try
                    {
                        mapper.BeginTransaction();
                        lstRelFacturaDetalleTax = relFacturaDetalleTaxDAL.Select(relFinder);
                        mapper.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        mapper.RollBackTransaction();
                        throw new System.Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Select;\n" + ex.Message);
                    }

                    // A relation is inserted only when none exists for this line and tax pair.
                    // Calling the method again with the same taxes adds no duplicate links.
                    if (lstRelFacturaDetalleTax.Count == 0)
                    {
                        try
                        {
                            mapper.BeginTransaction();
                            relFacturaDetalleTaxDAL.Insert(relFacturaDetalleTax);
                            mapper.CommitTransaction();
                        }
                        catch (Exception ex)
                        {
                            mapper.RollBackTransaction();
                            throw new System.Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Insert;\n" + ex.Message);
                        }
                    }
                }
            }             
        }


        /// <summary>
        /// Returns the taxes TaxDAL finds for IdFacturaDetalleServicio equal to the given line id,
        /// in its own transaction. The Select override uses it to fill each line's Taxes.
        /// </summary>
        private IList<Tax> SelectTaxServiceDetail(int idInvoiceServiceDetail)
        {
            TaxDAL taxDAL = new TaxDAL();
            taxDAL.Map = mapper;
            TaxFinder taxFinder = new TaxFinder();

            taxFinder.IdFacturaDetalleServicio = idInvoiceServiceDetail;

            IList<Tax> lstTaxs = new List<Tax>();

            try
            {
                mapper.BeginTransaction();
                lstTaxs = taxDAL.Select(taxFinder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:TaxDAL; Method:Select;\n" + ex.Message);
            }        

            return lstTaxs;
        }


        /// <summary>
        /// Loads one transport document by id with a bare DAL call that opens no transaction, so it
        /// joins any transaction the caller holds.
        /// </summary>
        private DocumentoTransporte SelectBL(int idBL)
        {
            DocumentoTransporte bl = new DocumentoTransporte();
            DocumentoTransporteDAL documentoTransporteDAL = new DocumentoTransporteDAL();
            documentoTransporteDAL.Map = mapper;

            try
            {
                bl = documentoTransporteDAL.Select(idBL);
            }
            catch (Exception e)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:InvoiceServiceDetailBLL.cs; Class:DocumentoTransporteDAL; Method:SelectDocumentoTransporte;\n" + e.Message);
            }
            return bl;
        }

        /// <summary>
        /// Loads the transport documents matching a finder in its own transaction. On failure it
        /// rolls back only when a session is open.
        /// </summary>
        private IList<DocumentoTransporte> SelectBL(DocumentoTransporteFinder documentoTransporteFinder)
        {
            DocumentoTransporteDAL documentoTransporteDAL = new DocumentoTransporteDAL();
            documentoTransporteDAL.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                IList<DocumentoTransporte> lstBL = documentoTransporteDAL.Select(documentoTransporteFinder);
                mapper.CommitTransaction();
                return lstBL;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:InvoiceServiceDetailBLL.cs; Class:DocumentoTransporteDAL; Method:SelectDocumentoTransporte;\n" + e.Message);
            }
        }


        /// <summary>
        /// Runs the same finder query as SelectBL, but without transaction calls. The
        /// WithoutTransactions paths use it because they already run inside the caller's
        /// transaction.
        /// </summary>
        private IList<DocumentoTransporte> SelectBLDAL(DocumentoTransporteFinder documentoTransporteFinder)
        {
            DocumentoTransporteDAL documentoTransporteDAL = new DocumentoTransporteDAL();
            documentoTransporteDAL.Map = mapper;

            try
            {
                return documentoTransporteDAL.Select(documentoTransporteFinder);
            }
            catch (Exception e)
            {
                throw new System.Exception("Error - Tier:DAL; Location:InvoiceServiceDetailBLL.cs; Class:DocumentoTransporteDAL; Method:SelectDocumentoTransporte;\n" + e.Message);
            }
        }

        /// <summary>
        /// Loads a pedimento by id with no transaction of its own. relateServiceDetail uses it to
        /// read TipoOperacion.
        /// </summary>
        private Pedimento SelectPedimentoDAL(int idPedimento)
        {
            PedimentoDAL pedimentoDAL = new PedimentoDAL();
            pedimentoDAL.Map = mapper;

            try
            {
                return pedimentoDAL.Select(idPedimento);
            }
            catch (Exception e)
            {
                throw new System.Exception("Error - Tier:DAL; Location:InvoiceServiceDetailBLL.cs; Class:PedimentoDAL; Method:Select;\n" + e.Message);
            }
        }

        /// <summary>
        /// Returns the service-to-document-type relations matching the finder (MainId is the
        /// service, SecondaryId the document type) in its own transaction. ValidateRelationExist
        /// treats an empty or null result as a service that cannot take that document type.
        /// </summary>
        private IList<RelCatServiceCatDocument> SelectDocumentTypeByService(RelFinder relFinder)
        {
            RelCatServiceCatDocumentDAL relCatServiceCatDocumentDAL = new RelCatServiceCatDocumentDAL();
            relCatServiceCatDocumentDAL.Map = mapper;

            IList<RelCatServiceCatDocument> lstRelCatServiceCatDocument = null;

            try
            {
                mapper.BeginTransaction();
                lstRelCatServiceCatDocument = relCatServiceCatDocumentDAL.Select(relFinder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:RelCatServiceCatDocumentDAL; Method:Select;\n" + ex.Message);
            }

            return lstRelCatServiceCatDocument;
        }

        /// <summary>
        /// Transaction-free copy of SelectDocumentTypeByService, used by
        /// ValidateRelationExistWithoutTransactions.
        /// </summary>
        private IList<RelCatServiceCatDocument> SelectDocumentTypeByServiceDAL(RelFinder relFinder)
        {
            RelCatServiceCatDocumentDAL relCatServiceCatDocumentDAL = new RelCatServiceCatDocumentDAL();
            relCatServiceCatDocumentDAL.Map = mapper;

            IList<RelCatServiceCatDocument> lstRelCatServiceCatDocument = null;

            try
            {
                lstRelCatServiceCatDocument = relCatServiceCatDocumentDAL.Select(relFinder);
            }
            catch (Exception ex)
            {
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:RelCatServiceCatDocumentDAL; Method:Select;\n" + ex.Message);
            }

            return lstRelCatServiceCatDocument;
        }

        /// <summary>
        /// Returns stored line-to-document relations matching the finder in its own transaction.
        /// ValidateRelationExist uses it as its duplicate lookup.
        /// </summary>
        private IList<RelFacturaDetalleServicioDocumento> SelectDocuments(RelFacturaDetalleServicioDocumentoFinder relFacturaDetalleServicioDocumentoFinder)
        {
            RelFacturaDetalleServicioDocumentoDAL relFacturaDetalleServicioDocumentoDAL = new RelFacturaDetalleServicioDocumentoDAL();
            relFacturaDetalleServicioDocumentoDAL.Map = mapper;

            IList<RelFacturaDetalleServicioDocumento> lstRelFacturaDetalleServicioDocumento = null;

            try
            {
                mapper.BeginTransaction();
                lstRelFacturaDetalleServicioDocumento = relFacturaDetalleServicioDocumentoDAL.Select(relFacturaDetalleServicioDocumentoFinder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:RelFacturaDetalleServicioDocumentoDAL; Method:Select;\n" + ex.Message);
            }

            return lstRelFacturaDetalleServicioDocumento;
        }

        /// <summary>
        /// Transaction-free copy of SelectDocuments, used by
        /// ValidateRelationExistWithoutTransactions.
        /// </summary>
        private IList<RelFacturaDetalleServicioDocumento> SelectDocumentsDAL(RelFacturaDetalleServicioDocumentoFinder relFacturaDetalleServicioDocumentoFinder)
        {
            RelFacturaDetalleServicioDocumentoDAL relFacturaDetalleServicioDocumentoDAL = new RelFacturaDetalleServicioDocumentoDAL();
            relFacturaDetalleServicioDocumentoDAL.Map = mapper;
            try
            {
                return relFacturaDetalleServicioDocumentoDAL.Select(relFacturaDetalleServicioDocumentoFinder);
            }
            catch (Exception ex)
            {
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:RelFacturaDetalleServicioDocumentoDAL; Method:Select;\n" + ex.Message);
            }
        }


        /// <summary>
        /// Checks a line-to-document relation before it is inserted. The line id and document type
        /// must be positive, and either a document id or a Referencia must be given. Then, only
        /// when the line's invoice is not an extra-charges invoice, it checks that the service
        /// accepts the document type and that the document is not already linked.
        /// </summary>
        private void ValidateRelationExist(RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento,string module)
        {
            if (relFacturaDetalleServicioDocumento.IdDetalleServicio < 1)
                throw new SupplyTrackValidationException("1BLL129");
            if (relFacturaDetalleServicioDocumento.IdTipoDocumento < 1)
                throw new SupplyTrackValidationException("1BLL130");
            if (relFacturaDetalleServicioDocumento.IdDocumento < 1 && relFacturaDetalleServicioDocumento.Referencia == String.Empty)
                throw new SupplyTrackValidationException("1BLL131");

            // The line and its invoice are reloaded from storage by id, so IdDetalleServicio must
            // already point at a stored line. That is why every relate path runs after
            // insertManually.
            InvoiceServiceDetail invoiceServiceDetail = new InvoiceServiceDetail();
            invoiceServiceDetail = Select(relFacturaDetalleServicioDocumento.IdDetalleServicio);
            Factura factura = SelectFactura(invoiceServiceDetail.IdInvoice);

            // Extra-charges invoices skip both the service-type check and the duplicate lookup
            // below.
            if (!factura.ExtraCharges)
            {
                // Type 7, which relateServiceDetail labels 3PS Invoice, skips the service-type
                // check, and so does module "PI". The WithoutTransactions variant instead runs
                // this check only when module is "I".
                if (relFacturaDetalleServicioDocumento.IdTipoDocumento != 7 && module != "PI")
                {
                    RelFinder relFinder = new RelFinder();
                    relFinder.MainId = invoiceServiceDetail.IdService;
                    relFinder.SecondaryId = relFacturaDetalleServicioDocumento.IdTipoDocumento;
                    IList<RelCatServiceCatDocument> lstRelCatServiceCatDocument = SelectDocumentTypeByService(relFinder);

                    if (lstRelCatServiceCatDocument == null || lstRelCatServiceCatDocument.Count < 1)
                        throw new SupplyTrackValidationException("1BLL134");
                }

                // Relations without a positive document id, and types 8 and 5 (Cargo Release and
                // Recepcion in relateServiceDetail's labels), are not looked up for existing links
                // here. This lookup runs for any module.
                if (relFacturaDetalleServicioDocumento.IdDocumento > 0 &&
                    relFacturaDetalleServicioDocumento.IdTipoDocumento != 8 &&
                    relFacturaDetalleServicioDocumento.IdTipoDocumento != 5)
                {
                    RelFacturaDetalleServicioDocumentoFinder relFacturaDetalleServicioDocumentoFinder = new RelFacturaDetalleServicioDocumentoFinder();
                    relFacturaDetalleServicioDocumentoFinder.IdDocumento = relFacturaDetalleServicioDocumento.IdDocumento;
                    relFacturaDetalleServicioDocumentoFinder.IdTipoDocumento = relFacturaDetalleServicioDocumento.IdTipoDocumento;
                    relFacturaDetalleServicioDocumentoFinder.IdCargoExtra = relFacturaDetalleServicioDocumento.IdCargoExtra;
                    relFacturaDetalleServicioDocumentoFinder.IdPedimentoContribution = relFacturaDetalleServicioDocumento.IdPedimentoContribution;
                    relFacturaDetalleServicioDocumentoFinder.IdInvoiceDetail = relFacturaDetalleServicioDocumento.IdInvoiceDetail;
                    relFacturaDetalleServicioDocumentoFinder.ExtraChargesInvoice = false;

                    // When the relation carries neither a positive IdCargoExtra nor a positive
                    // IdPedimentoContribution, the current invoice id is also passed to the finder
                    // as IdSCMInvoiceException.
                    if (relFacturaDetalleServicioDocumentoFinder.IdCargoExtra <= 0 && relFacturaDetalleServicioDocumentoFinder.IdPedimentoContribution <= 0)
                        relFacturaDetalleServicioDocumentoFinder.IdSCMInvoiceException = factura.IdFactura;

                    IList<RelFacturaDetalleServicioDocumento> lstRelFacturaDetalleServicioDocumento = SelectDocuments(relFacturaDetalleServicioDocumentoFinder);

                    // Any returned row counts as an existing link and raises 1BLL114.
                    if (lstRelFacturaDetalleServicioDocumento != null && lstRelFacturaDetalleServicioDocumento.Count >= 1)
                        throw new SupplyTrackValidationException("1BLL114");
                }
            }            
        }


        /// <summary>
        /// Physically deletes one line-to-document relation in its own transaction.
        /// </summary>
        private void DeleteDocument(RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento)
        {
            RelFacturaDetalleServicioDocumentoDAL relFacturaDetalleServicioDocumentoDAL = new RelFacturaDetalleServicioDocumentoDAL();
            relFacturaDetalleServicioDocumentoDAL.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                relFacturaDetalleServicioDocumentoDAL.PhysicalDelete(relFacturaDetalleServicioDocumento);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:RelFacturaDetalleServicioDocumentoDAL; Method:Insert;\n" + ex.Message);
            }
        }



        /// <summary>
        /// Inserts one relation row in its own transaction. The relate methods call it once per TPS
        /// invoice while reusing the same object, so each call stores the field values current at
        /// that moment.
        /// </summary>
        private void InsertDocument(RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento)
        {
            RelFacturaDetalleServicioDocumentoDAL relFacturaDetalleServicioDocumentoDAL = new RelFacturaDetalleServicioDocumentoDAL();
            relFacturaDetalleServicioDocumentoDAL.Map = mapper;
            
            try
            {
                mapper.BeginTransaction();
                relFacturaDetalleServicioDocumentoDAL.Insert(relFacturaDetalleServicioDocumento);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:RelFacturaDetalleServicioDocumentoDAL; Method:Insert;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Same insert as InsertDocument without transaction calls, for the WithoutTransactions
        /// paths.
        /// </summary>
        private void InsertDocumentDAL(RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento)
        {
            RelFacturaDetalleServicioDocumentoDAL relFacturaDetalleServicioDocumentoDAL = new RelFacturaDetalleServicioDocumentoDAL();
            relFacturaDetalleServicioDocumentoDAL.Map = mapper;

            try
            {
                relFacturaDetalleServicioDocumentoDAL.Insert(relFacturaDetalleServicioDocumento);
            }
            catch (Exception ex)
            {
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:RelFacturaDetalleServicioDocumentoDAL; Method:Insert;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Loads an invoice by id without a transaction of its own. Callers read its IdMoneda,
        /// ExtraCharges, IdFactura, IdProveedor and IdCompania.
        /// </summary>
        private Factura SelectFactura(int id)
        {
            try
            {
                FacturaDAL facturaDAL = new FacturaDAL();
                facturaDAL.Map = mapper;
                return facturaDAL.Select(id);
            }
            catch (Exception e)
            {
                throw new System.Exception("Error - Tier:DAL; Location:InvoiceServiceDetailBLL.cs; Class:FacturaDAL; Method:Select;\n" + e.Message);
            }
        }


        /// <summary>
        /// Loads an entity by id without a transaction. InternationalService compares the IdPais of
        /// two entities.
        /// </summary>
        private Entidad SelectEntidad(int id)
        {
            try
            {
                EntidadDAL entidadDAL = new EntidadDAL();
                entidadDAL.Map = mapper;
                return entidadDAL.Select(id);
            }
            catch (Exception e)
            {
                throw new System.Exception("Error - Tier:DAL; Location:InvoiceServiceDetailBLL.cs; Class:EntidadDAL; Method:Select;\n" + e.Message);
            }
        }


        /// <summary>
        /// Converts an amount from the service currency into the invoice currency. Equal currency
        /// ids return the amount unchanged. Otherwise it looks up exchange rates with
        /// IdMonedaOrigen as the service currency and IdMonedaDestino as the invoice currency, then
        /// multiplies by the first rate returned. Example: 100 with a first rate of 0.05 gives 5.
        /// </summary>
        private decimal convert(decimal qty, int idServiceCurrency, int idInvoiceCurrency)
        {
            // Comparing ids first avoids a rate lookup when the line is already in the invoice
            // currency.
            if (idServiceCurrency != idInvoiceCurrency)
            {
                TipoCambioDAL tipoCambioDAL = new TipoCambioDAL();
                tipoCambioDAL.Map = mapper;

                TipoCambioFinder finder = new TipoCambioFinder();
                finder.IdMonedaDestino = idInvoiceCurrency;
                finder.IdMonedaOrigen = idServiceCurrency;

                IList<TipoCambio> lstTc = new List<TipoCambio>();
                try
                {
                    mapper.BeginTransaction();
                    lstTc = tipoCambioDAL.Select(finder);
                    mapper.CommitTransaction();
                }
                catch (Exception exc)
                {
                    mapper.RollBackTransaction();
                    throw new System.Exception("Error - Tier:DAL; Location:InvoiceServiceDetailBLL.cs; Class:TipoCambioDAL; Method:Select;\n" + exc.Message);
                }

                // Only the first returned rate is used, so the DAL's ordering decides which rate
                // applies when several match. When no rate is found, the amount comes back
                // unconverted and no error is raised.
                return lstTc.Count > 0 ? qty * lstTc[0].TipoDeCambio : qty;
            }
            else return qty;
        }


        /// <summary>
        /// Saves an image row with no transaction of its own. Insert methods call it after setting
        /// IdDocumento to the new line id, so the stored image points at that line.
        /// </summary>
        private void UpdateImage(CatImage image)
        {
            try
            {
                CatImageDAL imageDAL = new CatImageDAL();
                imageDAL.Map = mapper;
                imageDAL.Update(image);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier: DAL; Location: InvoiceServiceDetailBLL; Class: CatImageDAL; Method: Update; " + ex.Message);
            }
        }


        /// <summary>
        /// Looks up package contents inside the caller's transaction. InsertStorageDetail uses the
        /// first match to fill IdRelReceptionPackageContent.
        /// </summary>
        private IList<RelReceptionPackageContent> SelectRelReceptionPackageContent(RelReceptionPackageContentFinder finder)
        {
            try
            {
                RelReceptionPackageContentDAL dAL = new RelReceptionPackageContentDAL();
                dAL.Map = mapper;
                return dAL.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier: DAL; Location: InvoiceServiceDetailBLL; Class: RelReceptionPackageContentDAL; Method: Select; " + ex.Message);
            }
        }

        /// <summary>
        /// Inserts a line-to-document relation with a bare DAL call. InsertStorageDetail and the
        /// insurance paths rely on it to join their open transaction, if any.
        /// </summary>
        private void InsertRelFacturaDetalleServicioDocumento(RelFacturaDetalleServicioDocumento relInvoiceDocument)
        {
            try
            {
                RelFacturaDetalleServicioDocumentoDAL dAL = new RelFacturaDetalleServicioDocumentoDAL();
                dAL.Map = mapper;
                dAL.Insert(relInvoiceDocument);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier: DAL; Location: InvoiceServiceDetailBLL; Class: RelFacturaDetalleServicioDocumentoDAL; Method: Insert; " + ex.Message);
            }
        }

        /// <summary>
        /// Inserts a link between the line and a reception detail outside any package, inside
        /// InsertStorageDetail's transaction.
        /// </summary>
        private void InsertRelServiceInvoiceDetailReceptionDetail(RelServiceInvoiceDetailReceptionDetail withoutPackage)
        {
            try
            {
                RelServiceInvoiceDetailReceptionDetailDAL dAL = new RelServiceInvoiceDetailReceptionDetailDAL();
                dAL.Map = mapper;
                dAL.Insert(withoutPackage);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier: DAL; Location: InvoiceServiceDetailBLL; Class: RelServiceInvoiceDetailReceptionDetailDAL; Method: Insert; " + ex.Message);
            }
        }

        /// <summary>
        /// Inserts a link between the line and a reception package content, inside
        /// InsertStorageDetail's transaction.
        /// </summary>
        private void InsertRelServiceInvoiceDetailReceptionPackage(RelServiceInvoiceDetailReceptionPackage package)
        {
            try
            {
                RelServiceInvoiceDetailReceptionPackageDAL dAL = new RelServiceInvoiceDetailReceptionPackageDAL();
                dAL.Map = mapper;
                dAL.Insert(package);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier: DAL; Location: InvoiceServiceDetailBLL; Class: RelServiceInvoiceDetailReceptionPackageDAL; Method: Insert; " + ex.Message);
            }
        }

        /// <summary>
        /// Marks an image as deleted by its IdCatalog. On failure it rolls back the caller's
        /// transaction before rethrowing, so PhysicalDelete is left with no open transaction.
        /// </summary>
        private void LogicalDeleteImage(CatImage image)
        {
            CatImageDAL imageDAL = new CatImageDAL();
            try
            {
                imageDAL.LogicalDelete((int)image.IdCatalog);
            }
            catch (Exception exc)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:InvoiceServiceDetailBLL.cs; Class:CatImageDAL; Method:LogicalDelete;\n" + exc.Message);
            }
        }


        /// <summary>
        /// Queries images for the finder inside the caller's transaction.
        /// </summary>
        private IList<CatImage> SelectImages(CatalogFinder finder)
        {
            CatImageDAL catImageDAL = new CatImageDAL();
            catImageDAL.Map = mapper;
            // The finder's culture is overwritten with the current one, whatever the caller set.
            finder.Culture = base.Culture;
            try
            {
                return catImageDAL.Select(finder);
            }
            catch (Exception x)
            {
                throw new System.Exception("Error - Tier:DAL; Location:InvoiceServiceDetailBLL.cs; Class:CatImageDAL; Method:Select;\n" + x.Message);
            }
        }

        /// <summary>
        /// Deletes every package link matching the object, which PhysicalDelete fills with only the
        /// line id. On failure it rolls back the caller's transaction before rethrowing.
        /// </summary>
        private void PhysicalDeleteRelServiceInvoiceDetailReceptionPackage(RelServiceInvoiceDetailReceptionPackage relServiceInvoiceDetailReceptionPackage)
        {
            RelServiceInvoiceDetailReceptionPackageDAL relServiceInvoiceDetailReceptionPackageDAL = new RelServiceInvoiceDetailReceptionPackageDAL();
            relServiceInvoiceDetailReceptionPackageDAL.Map = mapper;
            try
            {
                relServiceInvoiceDetailReceptionPackageDAL.PhysicalDelete(relServiceInvoiceDetailReceptionPackage);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:InvoiceServiceDetailBLL.cs; Class:RelServiceInvoiceDetailReceptionPackageDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Deletes the reception-detail links matching the object, which PhysicalDelete fills with
        /// only the line id. On failure it rolls back the caller's transaction before rethrowing.
        /// </summary>
        private void PhysicalDeleteRelServiceInvoiceDetailReceptionDetail(RelServiceInvoiceDetailReceptionDetail relServiceInvoiceDetailReceptionDetail)
        {
            RelServiceInvoiceDetailReceptionDetailDAL relServiceInvoiceDetailReceptionDetailDAL = new RelServiceInvoiceDetailReceptionDetailDAL();
            relServiceInvoiceDetailReceptionDetailDAL.Map = mapper;
            try
            {
                relServiceInvoiceDetailReceptionDetailDAL.PhysicalDelete(relServiceInvoiceDetailReceptionDetail);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:InvoiceServiceDetailBLL.cs; Class:RelServiceInvoiceDetailReceptionDetailDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Deletes the service line row itself. PhysicalDelete calls it last, after every dependent
        /// row is gone.
        /// </summary>
        private void PhysicalDeleteDAL(int idInvoiceServiceDetail)
        {
            InvoiceServiceDetailDAL invoiceServiceDetailDAL = new InvoiceServiceDetailDAL();
            invoiceServiceDetailDAL.Map = mapper;
            try
            {
                invoiceServiceDetailDAL.PhysicalDelete(idInvoiceServiceDetail);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:InvoiceServiceDetailBLL.cs; Class:InvoiceServiceDetailDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Deletes tax links matching the line id and detail-type flag set on the object. On
        /// failure it rolls back the caller's transaction.
        /// </summary>
        private void PhysicalDeleteRelFacturaDetalleTax(RelFacturaDetalleTax relFacturaDetalleTax)
        {
            RelFacturaDetalleTaxDAL relFacturaDetalleTaxDAL = new RelFacturaDetalleTaxDAL();
            relFacturaDetalleTaxDAL.Map = mapper;
            try
            {
                relFacturaDetalleTaxDAL.PhysicalDelete(relFacturaDetalleTax);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:InvoiceServiceDetailBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Deletes the document relations matching the object. PhysicalDelete and
        /// deleteServiceDetailsRelationsToDocuments fill only IdDetalleServicio on it. On failure
        /// it rolls back the caller's transaction.
        /// </summary>
        private void PhysicalDeleteRelFacturaDetalleServicioDocumento(RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento)
        {
            RelFacturaDetalleServicioDocumentoDAL relFacturaDetalleServicioDocumentoDAL = new RelFacturaDetalleServicioDocumentoDAL();
            relFacturaDetalleServicioDocumentoDAL.Map = mapper;
            try
            {
                relFacturaDetalleServicioDocumentoDAL.PhysicalDelete(relFacturaDetalleServicioDocumento);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:InvoiceServiceDetailBLL.cs; Class:RelFacturaDetalleServicioDocumentoDAL; Method:Insert;\n" + ex.Message);
            }
        }


        /// <summary>
        /// Removes the exception-track rows tied to the line id in param, inside the caller's
        /// transaction.
        /// </summary>
        private void DeleteExceptionServiceInvoice(ExceptionTrack param)
        {
            ExceptionsTrackDAL exceptionsTrackDAL = new ExceptionsTrackDAL();
            exceptionsTrackDAL.Map = mapper;
            try
            {
                exceptionsTrackDAL.DeleteExceptionServiceInvoice(param);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new System.Exception("Error - Tier:DAL; Location:InvoiceServiceDetailBLL.cs; Class:ExceptionsTrackDAL; Method:DeleteExceptionServiceInvoice;\n" + ex.Message);
            }
        }



        /// <summary>
        /// Inserts the relation once per TPS invoice, setting IdTPSInvoice each time, or once when
        /// the list is empty. With an empty list, the object keeps whatever IdTPSInvoice it already
        /// holds. Each insert commits on its own through InsertDocument. Example: TPS invoices 11
        /// and 12 produce two rows that differ only in IdTPSInvoice.
        /// </summary>
        private void insertWithTPS(int idServiceInvoiceDetail, RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento, IList<TPSInvoice> lstTPSInvoice)
        {
            if (lstTPSInvoice.Count > 0)
            {
                foreach (TPSInvoice tpsInvoice in lstTPSInvoice)
                {
                    relFacturaDetalleServicioDocumento.IdTPSInvoice = tpsInvoice.IdTPSInvoice;
                    InsertDocument(relFacturaDetalleServicioDocumento);
                    // IdDetalleServicio is set back to the line id after each insert, so the
                    // reused object still points at the line on the next pass and in the caller's
                    // next use.
                    relFacturaDetalleServicioDocumento.IdDetalleServicio = idServiceInvoiceDetail;
                }
            }
            else
            {
                InsertDocument(relFacturaDetalleServicioDocumento);
                relFacturaDetalleServicioDocumento.IdDetalleServicio = idServiceInvoiceDetail;
            }
        }


        /// <summary>
        /// Links one existing line to one document of the given type. It builds a minimal
        /// InvoiceServiceDetail holding only the line id, plus the pair's Value where the type uses
        /// it. It then hands that object to the matching helper, which runs inside the caller's
        /// open transaction. Types outside 1 to 8 do nothing.
        /// </summary>
        private void relateServiceDetail(int idDocument, int idDocumentType, KeyValuePair<int, int> idServiceDetailAndConcept,bool extraChargesInvoice, string module)
        {
            InvoiceServiceDetail invoiceServiceDetail = new InvoiceServiceDetail();
            invoiceServiceDetail.IdInvoiceServiceDetail = idServiceDetailAndConcept.Key;

            switch (idDocumentType)
            {
                //Pedimento
                case 1:
                // Types 1 and 2 share the pedimento path. The pair's Value becomes
                // IdServiceInPedimento, which the relation stores as IdPedimentoContribution.
                case 2:
                    invoiceServiceDetail.IdServiceInPedimento = idServiceDetailAndConcept.Value;

                    //Para validar que el BL que se intenta relacionar a este tipo de factura extra
                    //realmente sea un pedimento de exportacion OUT y no un pedimento de regreso cruce in o in.
                    if (extraChargesInvoice)
                    {
                        // Only extra-charges calls load the pedimento. They replace the document
                        // type with the pedimento's TipoOperacion, and the relation is written
                        // with that type.
                        Pedimento pedimento = SelectPedimentoDAL(idDocument);

                        // If the pedimento is not found, the original type 1 or 2 is kept.
                        if (pedimento != null)
                            idDocumentType = pedimento.TipoOperacion;
                    }

                    // The empty TPS list means one relation per document with no TPS invoice set.
                    relateServiceDetailToPedimentoWithoutTransactions(invoiceServiceDetail, idDocumentType, idDocument, new List<TPSInvoice>(), module);
                    break;

                //BL
                case 3:
                    // For BLs the pair's Value becomes IdServiceInDocument, which the relation
                    // stores as IdCargoExtra. The duplicate lookup also uses it.
                    invoiceServiceDetail.IdServiceInDocument = idServiceDetailAndConcept.Value;

                    relateServiceDetailToBLWithoutTransactions(invoiceServiceDetail, idDocument, new List<TPSInvoice>(), module);
                    break;

                //Factura de Compra
                case 4:
                    // Purchase invoices, receptions, TPS invoices and cargo releases are wrapped
                    // in one-element lists so the list-based helpers can be reused. The pair's
                    // Value is not used for these types.
                    invoiceServiceDetail.PurchaseInvoices = new List<FacturaCompra>();
                    invoiceServiceDetail.PurchaseInvoices.Add(new FacturaCompra { IdFactura = idDocument });
                    relateServiceDetailToPurchaseInvoiceWithoutTransactions(invoiceServiceDetail, new List<TPSInvoice>(), module);
                    break;

                //Recepcion
                case 5:
                    invoiceServiceDetail.Receptions = new List<Reception>();
                    invoiceServiceDetail.Receptions.Add(new Reception { IdReception = idDocument });
                    relateServiceDetailToReceptionWithoutTransactions(invoiceServiceDetail, new List<TPSInvoice>(), module);
                    break;

                //Seguro
                case 6:
                    // For insurance, the document id becomes the insurance id and the pair's Value
                    // is passed as the BL id of the relation. This path runs no relation
                    // validation.
                    invoiceServiceDetail.IdInsurance = idDocument;
                    relateServiceDetailToInsuranceWithBL(invoiceServiceDetail, idServiceDetailAndConcept.Value, module);
                    break;

                //3PS Invoice
                case 7:
                    invoiceServiceDetail.TPSInvoices = new List<TPSInvoice>();
                    invoiceServiceDetail.TPSInvoices.Add(new TPSInvoice { IdTPSInvoice = idDocument });
                    relateServiceDetailToTPSInvoiceWithoutTransactions(invoiceServiceDetail, module);
                    break;

                //Cargo Release
                case 8:
                    IList<CargoRelease> lstCargoReleases = new List<CargoRelease>();
                    lstCargoReleases.Add(new CargoRelease { IdCargoRelease = idDocument });
                    relateCargoReleaseToServiceDetailWithoutTransactions(invoiceServiceDetail, lstCargoReleases, new List<TPSInvoice>(), module);
                    break;
            }
        }


        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// Validates, prices and stores a service line and its tax links, and returns the line id.
        /// Example: quantity 3, unit price 10 in the service currency, an exchange rate of 2 and
        /// Tax 5 give TotalServiceCurrency 3 × 10 + 5 = 35, UnitaryPrice 20, Amount 60 and Total
        /// 65. Tax is added as given to both totals.
        /// </summary>
        public int insertManually(InvoiceServiceDetail invoiceServiceDetail)
        {
            // Validation runs first because it also assigns Item. A failure here throws before
            // anything is stored.
            ValidateServiceDetailFields(invoiceServiceDetail);

            int idMoneda = SelectFactura(invoiceServiceDetail.IdInvoice).IdMoneda;
            // The service-currency subtotal is taken before UnitaryPrice is overwritten with the
            // converted value below. After that line, the original price is no longer on the
            // object.
            decimal temporalQty = invoiceServiceDetail.Quantity * invoiceServiceDetail.UnitaryPrice;
            // From here on, UnitaryPrice and Amount are in the currency of the line's invoice.
            invoiceServiceDetail.UnitaryPrice = convert(invoiceServiceDetail.UnitaryPrice, invoiceServiceDetail.IdCurrency, idMoneda);
            invoiceServiceDetail.Amount = invoiceServiceDetail.Quantity * invoiceServiceDetail.UnitaryPrice;            
            invoiceServiceDetail.Total = invoiceServiceDetail.Amount + invoiceServiceDetail.Tax;
            invoiceServiceDetail.TotalServiceCurrency = temporalQty + invoiceServiceDetail.Tax;
            // Only a negative id triggers Insert. Zero or a positive id is kept as it is, so an
            // already stored line only gets its taxes relinked, without a second insert.
            invoiceServiceDetail.IdInvoiceServiceDetail = (invoiceServiceDetail.IdInvoiceServiceDetail < 0 ? Insert(invoiceServiceDetail) : invoiceServiceDetail.IdInvoiceServiceDetail);

            // Tax links are written after the id is known because each relation row needs it.
            InsertRelationTaxes(invoiceServiceDetail.Taxes, invoiceServiceDetail.IdInvoiceServiceDetail, true);

            return invoiceServiceDetail.IdInvoiceServiceDetail;
        }


        /// <summary>
        /// Insert the information related to THE STORAGE DOCUMENT
        /// 
        /// </summary>
        /// <param name="invoiceServiceDetail"></param>
        /// <param name="lstWithoutPackage"></param>
        /// <param name="lstPackages"></param>
        /// <param name="lstTPSInvoice"></param>
        /// <returns>
        /// the id of the inserted service detail;
        /// </returns>
        public int InsertStorageDetail(InvoiceServiceDetail invoiceServiceDetail
            , IList<RelServiceInvoiceDetailReceptionDetail> lstWithoutPackage
            , IList<RelServiceInvoiceDetailReceptionPackage> lstPackages
            , IList<TPSInvoice> lstTPSInvoice
            , IList<CatImage> lstImages
            , string module)
        {
            int idInvoiceServiceDetail;
            // Collects each reception id once, in first-seen order, so one document relation is
            // written per reception however many details or packages belong to it.
            List<int> lstReceptions = new List<int>();
            #region Insert Header - DETAIL
            // The line and its taxes are stored before the transaction opens, through
            // insertManually's own transactions. A later failure therefore needs PhysicalDelete to
            // remove them.
            invoiceServiceDetail.IdInvoiceServiceDetail = idInvoiceServiceDetail = insertManually(invoiceServiceDetail);
            #endregion
            try
            {
                // One transaction covers the reception links, package links, image updates and
                // document relations that follow.
                mapper.BeginTransaction();
                #region Insert DETAIL without package
                if (lstWithoutPackage != null)
                {
                    foreach (RelServiceInvoiceDetailReceptionDetail withoutPackage in lstWithoutPackage)
                    {
                        // Each reception-detail row is pointed at the new line before it is
                        // inserted.
                        withoutPackage.IdServiceInvoiceDetail = idInvoiceServiceDetail;

                        InsertRelServiceInvoiceDetailReceptionDetail(withoutPackage);
                        // IndexOf returns -1 for an unseen reception, so only the first occurrence
                        // is added.
                        if (lstReceptions.IndexOf(withoutPackage.IdReception) < 0)
                            lstReceptions.Add(withoutPackage.IdReception);
                    }
                }
                #endregion

                #region Insert DETAIL with packages
                if (lstPackages != null)
                {
                    foreach (RelServiceInvoiceDetailReceptionPackage package in lstPackages)
                    {
                        // A package is linked only when its content and reception match a stored
                        // reception package content. Packages with no match are skipped and add
                        // neither a link nor a reception.
                        RelReceptionPackageContentFinder finder = new RelReceptionPackageContentFinder();
                        finder.IdPackageContent = package.IdPackageContent;
                        finder.IdReception = package.IdReception;
                        IList<RelReceptionPackageContent> lstRelReceptionPackageContent =
                            SelectRelReceptionPackageContent(finder);

                        // Only the first match's IdRelReceptionPackageContent is stored on the
                        // package link.
                        if (lstRelReceptionPackageContent != null && lstRelReceptionPackageContent.Count > 0)
                        {
                            package.IdServiceInvoiceDetail = idInvoiceServiceDetail;
                            package.IdRelReceptionPackageContent = lstRelReceptionPackageContent[0].IdRelReceptionPackageContent;
                            InsertRelServiceInvoiceDetailReceptionPackage(package);
                            if (lstReceptions.IndexOf(package.IdReception) < 0)
                                lstReceptions.Add(package.IdReception);
                        }
                    }
                }
                #endregion

                #region Insert Images
                // lstImages is iterated with no null check, so callers pass an empty list when
                // there are no images.
                foreach (CatImage image in lstImages)
                {
                    image.IdDocumento = idInvoiceServiceDetail;
                    UpdateImage(image);
                }
                #endregion

                #region Insert RELATION between DETAIL OF INVOICE AND RECEPTIONS
                // One document relation is built per distinct reception collected from both lists
                // above.
                foreach (int idReception in lstReceptions)
                {
                    RelFacturaDetalleServicioDocumento relInvoiceDocument = new RelFacturaDetalleServicioDocumento();
                    relInvoiceDocument.IdDetalleServicio = idInvoiceServiceDetail;
                    // Type 5 is the reception type in relateServiceDetail's labels. The reception
                    // id goes into IdReception here, while IdDocumento is left unset, and this
                    // path runs no relation validation.
                    relInvoiceDocument.IdTipoDocumento = 5;
                    relInvoiceDocument.IdReception = idReception;
                    relInvoiceDocument.Module = module;
                    relInvoiceDocument.Login = login;

                    // With TPS invoices, one relation is written per reception and TPS invoice.
                    // Otherwise one per reception.
                    if (lstTPSInvoice != null && lstTPSInvoice.Count > 0)
                    {
                        foreach (TPSInvoice tpsInvoice in lstTPSInvoice)
                        {
                            relInvoiceDocument.IdTPSInvoice = tpsInvoice.IdTPSInvoice;
                            InsertRelFacturaDetalleServicioDocumento(relInvoiceDocument);
                            relInvoiceDocument.IdDetalleServicio = idInvoiceServiceDetail;
                        }
                    }
                    else
                        InsertRelFacturaDetalleServicioDocumento(relInvoiceDocument);
                }
                #endregion
                // Commit happens only after every link and relation above succeeded.
                mapper.CommitTransaction();
            }
            #region EXCEPTIONS - Only re launch the error
            catch (SupplyTrackException ste)
            {
                // A SupplyTrackException rolls back the open work, deletes the line stored by
                // insertManually, resets the id to -1 and rethrows.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                PhysicalDelete(invoiceServiceDetail.IdInvoice, invoiceServiceDetail.IdInvoiceServiceDetail);
                invoiceServiceDetail.IdInvoiceServiceDetail = idInvoiceServiceDetail = -1;
                throw ste;
            }
            catch (Exception ex)
            {
                // Other exceptions are rolled back and wrapped with the connection, user login and
                // request URL. This branch does not call PhysicalDelete.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // HttpContext.Current is read for the request URL, so this handler expects to run
                // inside an ASP.NET request.
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            #endregion
            return idInvoiceServiceDetail;
        }
        /// <summary>
        /// Insert the information related to Ocean o Railway BL
        /// </summary>
        /// <param name="invoiceServiceDetail"></param>
        /// <param name="idBL"></param>
        /// <param name="lstTPSInvoice"></param>
        /// <returns></returns>
        public int insertBLDetail(InvoiceServiceDetail invoiceServiceDetail, int idBL, IList<TPSInvoice> lstTPSInvoice, string module)
        {

            // The line is stored first so ValidateRelationExist can reload it by id.
            invoiceServiceDetail.IdInvoiceServiceDetail = insertManually(invoiceServiceDetail);
            try
            {
                relateServiceDetailToBL(invoiceServiceDetail, idBL, lstTPSInvoice,module);
            }
            catch (Exception ex)
            {
                // Any failure while relating deletes the line and all its relations again, resets
                // the id to -1 and rethrows.
                PhysicalDelete(invoiceServiceDetail.IdInvoice, invoiceServiceDetail.IdInvoiceServiceDetail);
                invoiceServiceDetail.IdInvoiceServiceDetail = -1;
                throw ex;
            }
            return invoiceServiceDetail.IdInvoiceServiceDetail;
        }


        /// <summary>
        /// Links the line to a BL and to every BL that shares its master. An idBL of -1 links
        /// nothing. Example: a BL under master 40 yields one set of relation rows per BL that
        /// SelectBL returns for master 40.
        /// </summary>
        private void relateServiceDetailToBL(InvoiceServiceDetail invoiceServiceDetail,int idBL, IList<TPSInvoice> lstTPSInvoice, string module)
        {
            // -1 is the value that means no BL was chosen.
            if (idBL != -1)
            {
                DocumentoTransporte documentoTransporte = SelectBL(idBL);
                // One relation object is reused for every BL and TPS invoice. The fields set
                // inside the loop are rewritten on each pass.
                RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento = new RelFacturaDetalleServicioDocumento();
                
                IList<DocumentoTransporte> lstBLs;

                // A positive IdBLMaster means the BL belongs to a master. The siblings are then
                // loaded through SelectBL, which runs its own transaction.
                if (documentoTransporte.IdBLMaster > 0)
                {
                    DocumentoTransporteFinder finder = new DocumentoTransporteFinder();
                    finder.IdBLMaster = documentoTransporte.IdBLMaster;
                    lstBLs = SelectBL(finder);
                }
                else
                {
                    lstBLs = new List<DocumentoTransporte>();
                    lstBLs.Add(documentoTransporte);
                }

                foreach (DocumentoTransporte documentoTransporteT in lstBLs)
                {
                    // Type 3 is the BL type in relateServiceDetail's labels.
                    relFacturaDetalleServicioDocumento.IdTipoDocumento = 3;
                    relFacturaDetalleServicioDocumento.IdDocumento = documentoTransporteT.IdDocumentoTransporte;
                    relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
                    // IdCargoExtra takes the line's IdServiceInDocument, which also feeds the
                    // duplicate lookup in ValidateRelationExist.
                    relFacturaDetalleServicioDocumento.IdCargoExtra = invoiceServiceDetail.IdServiceInDocument;
                    relFacturaDetalleServicioDocumento.Module = module;
                    relFacturaDetalleServicioDocumento.Login = login;

                    // Validation runs per BL just before that BL's rows are inserted. A duplicate
                    // on a later BL therefore throws after earlier BLs were already committed, and
                    // the caller's PhysicalDelete removes those rows.
                    ValidateRelationExist(relFacturaDetalleServicioDocumento,module);
                    // lstTPSInvoice is read with no null check, so callers pass an empty list when
                    // there are no TPS invoices.
                    if (lstTPSInvoice.Count > 0)
                    {
                        foreach (TPSInvoice tpsInvoice in lstTPSInvoice)
                        {
                            relFacturaDetalleServicioDocumento.IdTPSInvoice = tpsInvoice.IdTPSInvoice;
                            InsertDocument(relFacturaDetalleServicioDocumento);
                            relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
                        }
                    }
                    else
                        InsertDocument(relFacturaDetalleServicioDocumento);
                }
            }
        }

        /// <summary>
        /// Does the same linking as relateServiceDetailToBL, but every read and insert goes through
        /// transaction-free helpers. The whole run commits or rolls back with the caller's
        /// transaction. Its validation follows the module "I" rules of
        /// ValidateRelationExistWithoutTransactions.
        /// </summary>
        private void relateServiceDetailToBLWithoutTransactions(InvoiceServiceDetail invoiceServiceDetail, int idBL, IList<TPSInvoice> lstTPSInvoice, string module)
        {
            if (idBL != -1)
            {
                DocumentoTransporte documentoTransporte = SelectBL(idBL);
                RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento = new RelFacturaDetalleServicioDocumento();

                IList<DocumentoTransporte> lstBLs;

                if (documentoTransporte.IdBLMaster > 0)
                {
                    DocumentoTransporteFinder finder = new DocumentoTransporteFinder();
                    finder.IdBLMaster = documentoTransporte.IdBLMaster;
                    lstBLs = SelectBLDAL(finder);
                }
                else
                {
                    lstBLs = new List<DocumentoTransporte>();
                    lstBLs.Add(documentoTransporte);
                }

                foreach (DocumentoTransporte documentoTransporteT in lstBLs)
                {
                    relFacturaDetalleServicioDocumento.IdTipoDocumento = 3;
                    relFacturaDetalleServicioDocumento.IdDocumento = documentoTransporteT.IdDocumentoTransporte;
                    relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
                    relFacturaDetalleServicioDocumento.IdCargoExtra = invoiceServiceDetail.IdServiceInDocument;
                    relFacturaDetalleServicioDocumento.Module = module;
                    relFacturaDetalleServicioDocumento.Login = login;

                    // The transaction-free validation runs its service-type and duplicate checks
                    // only for module "I".
                    ValidateRelationExistWithoutTransactions(relFacturaDetalleServicioDocumento, module);
                    if (lstTPSInvoice.Count > 0)
                    {
                        foreach (TPSInvoice tpsInvoice in lstTPSInvoice)
                        {
                            relFacturaDetalleServicioDocumento.IdTPSInvoice = tpsInvoice.IdTPSInvoice;
                            InsertDocumentDAL(relFacturaDetalleServicioDocumento);
                            relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
                        }
                    }
                    else
                        InsertDocumentDAL(relFacturaDetalleServicioDocumento);
                }
            }
        }

        /// <summary>
        /// Stores one line and links it to every BL in the list. Each BL is expanded to the BLs of
        /// its master, and each BL id is linked at most once.
        /// </summary>
        public int insertBLDetail(InvoiceServiceDetail invoiceServiceDetail, List<DocumentoTransporte> lstBLs, IList<TPSInvoice> lstTPSInvoice, string module)
        {
            try
            {
                // The list is checked before the line is stored, so a null or empty list throws
                // without creating anything.
                if (lstBLs == null)
                    throw new SupplyTrackValidationException("The lstBLs parameter can't be null");
                if(lstBLs.Count == 0)
                    throw new SupplyTrackValidationException("BLL329");

                invoiceServiceDetail.IdInvoiceServiceDetail = insertManually(invoiceServiceDetail);
                // Remembers the BLs already linked in this call, so two entries under the same
                // master do not link the same BLs twice.
                List<DocumentoTransporte> lstBLsTemp = new List<DocumentoTransporte>();
                try
                {
                    foreach (DocumentoTransporte documentoTransporte in lstBLs)
                    {
                        // A fresh relation object is created per input BL and reused across its
                        // expanded BLs and TPS invoices.
                        RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento = new RelFacturaDetalleServicioDocumento();

                        IList<DocumentoTransporte> lstBLs2;

                        // The master expansion here works the same as in relateServiceDetailToBL,
                        // using SelectBL with its own transaction.
                        if (documentoTransporte.IdBLMaster > 0)
                        {
                            DocumentoTransporteFinder finder = new DocumentoTransporteFinder();
                            finder.IdBLMaster = documentoTransporte.IdBLMaster;

                            lstBLs2 = SelectBL(finder);
                        }
                        else
                        {
                            lstBLs2 = new List<DocumentoTransporte>();
                            lstBLs2.Add(documentoTransporte);
                        }

                        foreach (DocumentoTransporte documentoTransporteT in lstBLs2)
                        {
                            // BLs are compared by IdDocumentoTransporte, so the same BL reached
                            // through two entries is linked once.
                            if (!lstBLsTemp.Exists(d => d.IdDocumentoTransporte == documentoTransporteT.IdDocumentoTransporte))
                            {
                                relFacturaDetalleServicioDocumento.IdTipoDocumento = 3;
                                relFacturaDetalleServicioDocumento.IdDocumento = documentoTransporteT.IdDocumentoTransporte;
                                relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
                                relFacturaDetalleServicioDocumento.IdCargoExtra = invoiceServiceDetail.IdServiceInDocument;
                                relFacturaDetalleServicioDocumento.Module = module;
                                relFacturaDetalleServicioDocumento.Login = login;

                                ValidateRelationExist(relFacturaDetalleServicioDocumento, module);
                                if (lstTPSInvoice.Count > 0)
                                {
                                    foreach (TPSInvoice tpsInvoice in lstTPSInvoice)
                                    {
                                        relFacturaDetalleServicioDocumento.IdTPSInvoice = tpsInvoice.IdTPSInvoice;
                                        InsertDocument(relFacturaDetalleServicioDocumento);
                                        relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
                                    }
                                }
                                else
                                    InsertDocument(relFacturaDetalleServicioDocumento);

                                // The BL is recorded only after its rows are inserted, so a BL
                                // whose validation failed is never marked as linked.
                                lstBLsTemp.Add(documentoTransporteT);
                            }                                
                        }
                    }
                }
                catch (Exception e)
                {
                    // An inner failure deletes the stored line and rethrows. The outer handlers
                    // then roll back any open session, and either pass SupplyTrackExceptions
                    // through or wrap the rest.
                    PhysicalDelete(invoiceServiceDetail.IdInvoice, invoiceServiceDetail.IdInvoiceServiceDetail);
                    invoiceServiceDetail.IdInvoiceServiceDetail = -1;
                    throw e;
                }
            }
            #region EXCEPTIONS - Only re launch the error
            catch (SupplyTrackException ste)
            {
                // The rollback is guarded by IsSessionStarted, so it is attempted only while a
                // session is open.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            #endregion
            return invoiceServiceDetail.IdInvoiceServiceDetail;
        }

        /// <summary>
        /// Primero inserta el detalle de factura y pasandole en un objeto el idPedimento lo relaciona realizando la inserción.
        /// </summary>
        public int insertPedimentoDetail(InvoiceServiceDetail invoiceServiceDetail, int OpType, int idPedimento, IList<TPSInvoice> lstTPSInvoice, 
            int idCostoTabulador, int idCargoExtraTabulador, decimal valorEstimado, string module)
        {
            // OpType is used directly as the relation's document type.
            invoiceServiceDetail.IdInvoiceServiceDetail = insertManually(invoiceServiceDetail);
            try
            {
                relateServiceDetailToPedimento(invoiceServiceDetail, OpType, idPedimento, lstTPSInvoice, idCostoTabulador, idCargoExtraTabulador, valorEstimado, module);
            }
            catch (Exception ex)
            {
                PhysicalDelete(invoiceServiceDetail.IdInvoice, invoiceServiceDetail.IdInvoiceServiceDetail);
                invoiceServiceDetail.IdInvoiceServiceDetail = -1;
                throw ex;
            }
            return invoiceServiceDetail.IdInvoiceServiceDetail;
        }

        /// <summary>
        /// Builds one relation to a pedimento, validates it, and inserts it once per TPS invoice or
        /// once in all. lstTPSInvoice must not be null because its Count is read.
        /// </summary>
        private void relateServiceDetailToPedimento(InvoiceServiceDetail invoiceServiceDetail, int OpType, int idPedimento, IList<TPSInvoice> lstTPSInvoice,
            int idCostoTabulador, int idCargoExtraTabulador, decimal valorEstimado, string module)
        {
            RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento = new RelFacturaDetalleServicioDocumento();
            relFacturaDetalleServicioDocumento.IdTipoDocumento = OpType;
            relFacturaDetalleServicioDocumento.IdDocumento = idPedimento;
            relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
            // The line's IdServiceInPedimento is stored as IdPedimentoContribution. When it is
            // positive, the duplicate lookup leaves out IdSCMInvoiceException.
            relFacturaDetalleServicioDocumento.IdPedimentoContribution = invoiceServiceDetail.IdServiceInPedimento;
            relFacturaDetalleServicioDocumento.IdCostoTabulador = idCostoTabulador;
            relFacturaDetalleServicioDocumento.IdCargoExtraTabulador = idCargoExtraTabulador;
            relFacturaDetalleServicioDocumento.ValorEstimado = valorEstimado;
            relFacturaDetalleServicioDocumento.Module = module;
            relFacturaDetalleServicioDocumento.Login = login;

            // The tabulator ids and the estimate are stored on the relation but do not take part
            // in validation.
            ValidateRelationExist(relFacturaDetalleServicioDocumento, module);
            if (lstTPSInvoice.Count > 0)
            {
                foreach (TPSInvoice tpsInvoice in lstTPSInvoice)
                {
                    relFacturaDetalleServicioDocumento.IdTPSInvoice = tpsInvoice.IdTPSInvoice;
                    InsertDocument(relFacturaDetalleServicioDocumento);
                    relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
                }
            }
            else
                InsertDocument(relFacturaDetalleServicioDocumento);
        }

        /// <summary>
        /// Transaction-free counterpart of relateServiceDetailToPedimento for relateServiceDetail.
        /// It stores no tabulator ids or estimate.
        /// </summary>
        private void relateServiceDetailToPedimentoWithoutTransactions(InvoiceServiceDetail invoiceServiceDetail, int OpType, int idPedimento, IList<TPSInvoice> lstTPSInvoice,
            string module)
        {
            RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento = new RelFacturaDetalleServicioDocumento();
            relFacturaDetalleServicioDocumento.IdTipoDocumento = OpType;
            relFacturaDetalleServicioDocumento.IdDocumento = idPedimento;
            relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
            relFacturaDetalleServicioDocumento.IdPedimentoContribution = invoiceServiceDetail.IdServiceInPedimento;
            relFacturaDetalleServicioDocumento.Module = module;
            relFacturaDetalleServicioDocumento.Login = login;

            // The module "I" rules of the transaction-free validation apply here.
            ValidateRelationExistWithoutTransactions(relFacturaDetalleServicioDocumento, module);
            if (lstTPSInvoice.Count > 0)
            {
                foreach (TPSInvoice tpsInvoice in lstTPSInvoice)
                {
                    relFacturaDetalleServicioDocumento.IdTPSInvoice = tpsInvoice.IdTPSInvoice;
                    InsertDocumentDAL(relFacturaDetalleServicioDocumento);
                    relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
                }
            }
            else
                InsertDocumentDAL(relFacturaDetalleServicioDocumento);
        }

        /// <summary>
        /// Stores one line and links it to each pedimento in the list. The tabulator ids and
        /// estimate are the same on every relation.
        /// </summary>
        public int insertPedimentoDetail(InvoiceServiceDetail invoiceServiceDetail,
            List<Pedimento> lstPedimentosToRelate, IList<TPSInvoice> lstTPSInvoice, 
            int idCostoTabulador, int idCargoExtraTabulador, int idTabulador,  decimal valorEstimado, string module)
        {
            try
            {
                // Both list checks run before the line is stored, so they throw without creating
                // anything.
                if (lstPedimentosToRelate == null)
                    throw new SupplyTrackValidationException("The lstPedimentosToRelate parameter can't be null");
                if (lstPedimentosToRelate.Count == 0)
                    throw new SupplyTrackValidationException("BLL328");

                invoiceServiceDetail.IdInvoiceServiceDetail = insertManually(invoiceServiceDetail);
                try
                {
                    foreach (Pedimento pedimento in lstPedimentosToRelate)
                    {
                        RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento = new RelFacturaDetalleServicioDocumento();
                        // Each pedimento supplies its own TipoOperacion as the document type and
                        // IdPrepedimento as the document id.
                        relFacturaDetalleServicioDocumento.IdTipoDocumento = pedimento.TipoOperacion;
                        relFacturaDetalleServicioDocumento.IdDocumento = pedimento.IdPrepedimento;
                        relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
                        relFacturaDetalleServicioDocumento.IdPedimentoContribution = invoiceServiceDetail.IdServiceInPedimento;
                        relFacturaDetalleServicioDocumento.IdCargoExtraTabulador = idCargoExtraTabulador;
                        relFacturaDetalleServicioDocumento.IdCostoTabulador = idCostoTabulador;
                        relFacturaDetalleServicioDocumento.ValorEstimado = valorEstimado;
                        relFacturaDetalleServicioDocumento.Login = login;
                        relFacturaDetalleServicioDocumento.Module = module;

                        // Validation and insert run pedimento by pedimento, so a failure part-way
                        // leaves earlier rows committed until the catch below deletes the line and
                        // its relations.
                        ValidateRelationExist(relFacturaDetalleServicioDocumento, module);
                        if (lstTPSInvoice.Count > 0)
                        {
                            foreach (TPSInvoice tpsInvoice in lstTPSInvoice)
                            {
                                relFacturaDetalleServicioDocumento.IdTPSInvoice = tpsInvoice.IdTPSInvoice;
                                InsertDocument(relFacturaDetalleServicioDocumento);
                                relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
                            }
                        }
                        else
                            InsertDocument(relFacturaDetalleServicioDocumento);
                    }
                }
                catch (Exception e)
                {
                    // After deleting the line, every inner failure, validation errors included, is
                    // wrapped in SupplyTrackUnhandledException. The BL list variant instead
                    // rethrows inner failures as they are.
                    PhysicalDelete(invoiceServiceDetail.IdInvoice, invoiceServiceDetail.IdInvoiceServiceDetail);
                    invoiceServiceDetail.IdInvoiceServiceDetail = -1;
                    throw new SupplyTrackUnhandledException(e, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
                }
            }
            #region EXCEPTIONS - Only re launch the error
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            #endregion
            return invoiceServiceDetail.IdInvoiceServiceDetail;
        }

        /// <summary>
        /// Returns the Costo of the first cost-tabulator row for the prepedimento and tabulator, or
        /// 0.00 when none exists. The local list named li hides the inherited li inside this
        /// method.
        /// </summary>
        public decimal GetValorEstimado(int idPrepedimento, int idTabulador)
        {
            CostoTabuladorFinder f = new CostoTabuladorFinder();
            f.IdPrepedimento = idPrepedimento;
            f.IdTabulador = idTabulador;

            // When several rows match, the DAL's order decides which cost is returned.
            IList<CostoTabulador> li = SelectCostoTabulador(f);
            if (li.Count > 0)
                return li[0].Costo;
            else
                return 0.00m;
        }

        /// <summary>
        /// Queries the cost tabulator with a new DAL object and no transaction calls of its own.
        /// </summary>
        private IList<CostoTabulador> SelectCostoTabulador(CostoTabuladorFinder finder)
        {
            CostoTabuladorDAL dAL = new CostoTabuladorDAL();
            return dAL.Select(finder);
        }

        /// <summary>
        /// Stores the line, then links it to each TPS invoice in its TPSInvoices list. A failure
        /// while linking deletes the line and resets the id to -1.
        /// </summary>
        public int insertTPS(InvoiceServiceDetail invoiceServiceDetail, string module)
        {
            invoiceServiceDetail.IdInvoiceServiceDetail = insertManually(invoiceServiceDetail);
            try
            {
                relateServiceDetailToTPSInvoice(invoiceServiceDetail,module);
            }
            catch (Exception ex)
            {
                PhysicalDelete(invoiceServiceDetail.IdInvoice, invoiceServiceDetail.IdInvoiceServiceDetail);
                invoiceServiceDetail.IdInvoiceServiceDetail = -1;
                throw ex;
            }
            return invoiceServiceDetail.IdInvoiceServiceDetail;
        }


        /// <summary>
        /// Links a stored line to each TPS invoice in its TPSInvoices list as type 7. A line id of
        /// 0 or below links nothing. Each TPS invoice gets a new relation object and its own
        /// validation and insert.
        /// </summary>
        private void relateServiceDetailToTPSInvoice(InvoiceServiceDetail invoiceServiceDetail, string module)
        {
            if(invoiceServiceDetail.IdInvoiceServiceDetail>0)
            {
                RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento;
                foreach(TPSInvoice tpsInvoice in invoiceServiceDetail.TPSInvoices)
                {
                    relFacturaDetalleServicioDocumento = new RelFacturaDetalleServicioDocumento();
                    relFacturaDetalleServicioDocumento.IdTipoDocumento = 7;//3pS invoice
                    // The chained assignment puts the TPS invoice id in both IdTPSInvoice and
                    // IdDocumento. The duplicate lookup uses IdDocumento, while the service-type
                    // check is skipped for type 7.
                    relFacturaDetalleServicioDocumento.IdDocumento = relFacturaDetalleServicioDocumento.IdTPSInvoice = tpsInvoice.IdTPSInvoice;
                    relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
                    relFacturaDetalleServicioDocumento.Module = module;
                    relFacturaDetalleServicioDocumento.Login = login;

                    ValidateRelationExist(relFacturaDetalleServicioDocumento, module);
                    InsertDocument(relFacturaDetalleServicioDocumento);
                }
            }
        }

        /// <summary>
        /// Transaction-free counterpart of relateServiceDetailToTPSInvoice for relateServiceDetail,
        /// using the module "I" validation rules.
        /// </summary>
        private void relateServiceDetailToTPSInvoiceWithoutTransactions(InvoiceServiceDetail invoiceServiceDetail, string module)
        {
            if (invoiceServiceDetail.IdInvoiceServiceDetail > 0)
            {
                RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento;
                foreach (TPSInvoice tpsInvoice in invoiceServiceDetail.TPSInvoices)
                {
                    relFacturaDetalleServicioDocumento = new RelFacturaDetalleServicioDocumento();
                    relFacturaDetalleServicioDocumento.IdTipoDocumento = 7;//3pS invoice
                    relFacturaDetalleServicioDocumento.IdDocumento = relFacturaDetalleServicioDocumento.IdTPSInvoice = tpsInvoice.IdTPSInvoice;
                    relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
                    relFacturaDetalleServicioDocumento.Module = module;
                    relFacturaDetalleServicioDocumento.Login = login;

                    ValidateRelationExistWithoutTransactions(relFacturaDetalleServicioDocumento, module);
                    InsertDocumentDAL(relFacturaDetalleServicioDocumento);
                }
            }
        }


        /// <summary>
        /// Storing the line happens inside the try, unlike the BL and pedimento variants. A failure
        /// in insertManually therefore also reaches PhysicalDelete, which does nothing while the id
        /// is not positive.
        /// </summary>
        public int insertServiceDetailPurchaseInvoice(InvoiceServiceDetail invoiceServiceDetail, IList<TPSInvoice> lstTPSInvoices, IList<CatImage> lstImages,string module)
        {
            try
            {
                invoiceServiceDetail.IdInvoiceServiceDetail = insertManually(invoiceServiceDetail);

                #region Insert Images
                foreach (CatImage image in lstImages)
                {
                    image.IdDocumento = invoiceServiceDetail.IdInvoiceServiceDetail;
                    UpdateImage(image);
                }
                #endregion

                relateServiceDetailToPurchaseInvoice(invoiceServiceDetail, lstTPSInvoices,module);
            }
            catch (SupplyTrackException ex)
            {
                // Both handlers do the same cleanup. They delete the line and its relations, reset
                // the id to -1 and rethrow.
                PhysicalDelete(invoiceServiceDetail.IdInvoice, invoiceServiceDetail.IdInvoiceServiceDetail);
                invoiceServiceDetail.IdInvoiceServiceDetail = -1;
                throw ex;
            }
            catch (Exception e)
            {
                PhysicalDelete(invoiceServiceDetail.IdInvoice, invoiceServiceDetail.IdInvoiceServiceDetail);
                invoiceServiceDetail.IdInvoiceServiceDetail = -1;
                throw e;
            }
            return invoiceServiceDetail.IdInvoiceServiceDetail;
        }


        /// <summary>
        /// Links the line to each purchase invoice as type 4. An invoice with no details gets one
        /// relation. Otherwise one relation is written per purchase detail, with IdInvoiceDetail
        /// set, each validated before its insert. Example: an invoice with details 7 and 8 and no
        /// TPS invoices yields two rows.
        /// </summary>
        private void relateServiceDetailToPurchaseInvoice(InvoiceServiceDetail invoiceServiceDetail, IList<TPSInvoice> lstTPSInvoices, string module)
        {
            if (invoiceServiceDetail.IdInvoiceServiceDetail > 0)
            {
                RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento;
                foreach (FacturaCompra purchaseInvoice in invoiceServiceDetail.PurchaseInvoices)
                {
                    relFacturaDetalleServicioDocumento = new RelFacturaDetalleServicioDocumento();
                    relFacturaDetalleServicioDocumento.IdTipoDocumento = 4;
                    relFacturaDetalleServicioDocumento.IdDocumento = purchaseInvoice.IdFactura;
                    relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
                    relFacturaDetalleServicioDocumento.Module = module;
                    relFacturaDetalleServicioDocumento.Login = login;
                    // With no details, IdInvoiceDetail stays unset and the relation covers the
                    // whole purchase invoice.
                    if (purchaseInvoice.Detalles == null || purchaseInvoice.Detalles.Count == 0)
                    {
                        ValidateRelationExist(relFacturaDetalleServicioDocumento, module);
                        insertWithTPS(invoiceServiceDetail.IdInvoiceServiceDetail, relFacturaDetalleServicioDocumento, lstTPSInvoices);
                    }
                    else
                    {
                        foreach(FacturaDetalleCompra purchaseDetail in purchaseInvoice.Detalles)
                        {
                            // The relation object is shared across the details of one invoice.
                            // Only IdInvoiceDetail changes between passes, and it also narrows the
                            // duplicate lookup.
                            relFacturaDetalleServicioDocumento.IdInvoiceDetail = purchaseDetail.IdDetalleFactura;
                            ValidateRelationExist(relFacturaDetalleServicioDocumento, module);
                            insertWithTPS(invoiceServiceDetail.IdInvoiceServiceDetail, relFacturaDetalleServicioDocumento, lstTPSInvoices);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Transaction-free counterpart of relateServiceDetailToPurchaseInvoice for
        /// relateServiceDetail, using the module "I" validation rules.
        /// </summary>
        private void relateServiceDetailToPurchaseInvoiceWithoutTransactions(InvoiceServiceDetail invoiceServiceDetail, IList<TPSInvoice> lstTPSInvoices, string module)
        {
            if (invoiceServiceDetail.IdInvoiceServiceDetail > 0)
            {
                RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento;
                foreach (FacturaCompra purchaseInvoice in invoiceServiceDetail.PurchaseInvoices)
                {
                    relFacturaDetalleServicioDocumento = new RelFacturaDetalleServicioDocumento();
                    relFacturaDetalleServicioDocumento.IdTipoDocumento = 4;
                    relFacturaDetalleServicioDocumento.IdDocumento = purchaseInvoice.IdFactura;
                    relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
                    relFacturaDetalleServicioDocumento.Module = module;
                    relFacturaDetalleServicioDocumento.Login = login;
                    if (purchaseInvoice.Detalles == null || purchaseInvoice.Detalles.Count == 0)
                    {
                        ValidateRelationExistWithoutTransactions(relFacturaDetalleServicioDocumento, module);
                        insertWithTPSWithoutTransactions(invoiceServiceDetail.IdInvoiceServiceDetail, relFacturaDetalleServicioDocumento, lstTPSInvoices);
                    }
                    else
                    {
                        foreach (FacturaDetalleCompra purchaseDetail in purchaseInvoice.Detalles)
                        {
                            relFacturaDetalleServicioDocumento.IdInvoiceDetail = purchaseDetail.IdDetalleFactura;
                            ValidateRelationExistWithoutTransactions(relFacturaDetalleServicioDocumento, module);
                            insertWithTPSWithoutTransactions(invoiceServiceDetail.IdInvoiceServiceDetail, relFacturaDetalleServicioDocumento, lstTPSInvoices);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the line, points the given images at it, and links it to each reception in its
        /// Receptions list. Any failure deletes the line and its relations and resets the id to -1.
        /// </summary>
        public int insertServiceDetailReception(InvoiceServiceDetail invoiceServiceDetail, IList<TPSInvoice> lstTPSInvoices, IList<CatImage> lstImages, string module)
        {
            try
            {
                invoiceServiceDetail.IdInvoiceServiceDetail = insertManually(invoiceServiceDetail);

                #region Insert Images
                foreach (CatImage image in lstImages)
                {
                    image.IdDocumento = invoiceServiceDetail.IdInvoiceServiceDetail;
                    UpdateImage(image);
                }
                #endregion

                // Images are updated before the relations. A relation failure therefore still runs
                // PhysicalDelete, which logically deletes the images of types 19 and 20 tied to
                // this line.
                relateServiceDetailToReception(invoiceServiceDetail, lstTPSInvoices, module);
            }
            catch (Exception e)
            {
                PhysicalDelete(invoiceServiceDetail.IdInvoice, invoiceServiceDetail.IdInvoiceServiceDetail);
                invoiceServiceDetail.IdInvoiceServiceDetail = -1;
                throw e;
            }
            return invoiceServiceDetail.IdInvoiceServiceDetail;
        }


        /// <summary>
        /// Links the stored line to each reception in its Receptions list as type 5. A line id of 0
        /// or below links nothing.
        /// </summary>
        private void relateServiceDetailToReception(InvoiceServiceDetail invoiceServiceDetail, IList<TPSInvoice> lstTPSInvoices, string module)
        {
            if (invoiceServiceDetail.IdInvoiceServiceDetail > 0)
            {
                RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento;
                foreach (Reception reception in invoiceServiceDetail.Receptions)
                {
                    relFacturaDetalleServicioDocumento = new RelFacturaDetalleServicioDocumento();
                    relFacturaDetalleServicioDocumento.IdTipoDocumento = 5;
                    relFacturaDetalleServicioDocumento.IdDocumento = reception.IdReception;
                    // The reception id goes into both IdDocumento and IdReception. Type 5 skips
                    // the duplicate lookup in ValidateRelationExist.
                    relFacturaDetalleServicioDocumento.IdReception = reception.IdReception;
                    relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
                    relFacturaDetalleServicioDocumento.Module = module;
                    relFacturaDetalleServicioDocumento.Login = login;
                    ValidateRelationExist(relFacturaDetalleServicioDocumento, module);
                    insertWithTPS(invoiceServiceDetail.IdInvoiceServiceDetail, relFacturaDetalleServicioDocumento, lstTPSInvoices);
                }
            }
        }

        /// <summary>
        /// Transaction-free counterpart of relateServiceDetailToReception for relateServiceDetail,
        /// using the module "I" validation rules.
        /// </summary>
        private void relateServiceDetailToReceptionWithoutTransactions(InvoiceServiceDetail invoiceServiceDetail, IList<TPSInvoice> lstTPSInvoices, string module)
        {
            if (invoiceServiceDetail.IdInvoiceServiceDetail > 0)
            {
                RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento;
                foreach (Reception reception in invoiceServiceDetail.Receptions)
                {
                    relFacturaDetalleServicioDocumento = new RelFacturaDetalleServicioDocumento();
                    relFacturaDetalleServicioDocumento.IdTipoDocumento = 5;
                    relFacturaDetalleServicioDocumento.IdDocumento = reception.IdReception;
                    relFacturaDetalleServicioDocumento.IdReception = reception.IdReception;
                    relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
                    relFacturaDetalleServicioDocumento.Module = module;
                    relFacturaDetalleServicioDocumento.Login = login;
                    ValidateRelationExistWithoutTransactions(relFacturaDetalleServicioDocumento, module);
                    insertWithTPSWithoutTransactions(invoiceServiceDetail.IdInvoiceServiceDetail, relFacturaDetalleServicioDocumento, lstTPSInvoices);
                }
            }
        }

        /// <summary>
        /// Same per-TPS-invoice insert loop as insertWithTPS, but through InsertDocumentDAL, so the
        /// rows commit or roll back with the caller's transaction.
        /// </summary>
        private void insertWithTPSWithoutTransactions(int idServiceInvoiceDetail, RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento, IList<TPSInvoice> lstTPSInvoice)
        {
            if (lstTPSInvoice.Count > 0)
            {
                foreach (TPSInvoice tpsInvoice in lstTPSInvoice)
                {
                    relFacturaDetalleServicioDocumento.IdTPSInvoice = tpsInvoice.IdTPSInvoice;
                    InsertDocumentDAL(relFacturaDetalleServicioDocumento);
                    relFacturaDetalleServicioDocumento.IdDetalleServicio = idServiceInvoiceDetail;
                }
            }
            else
            {
                InsertDocumentDAL(relFacturaDetalleServicioDocumento);
                relFacturaDetalleServicioDocumento.IdDetalleServicio = idServiceInvoiceDetail;
            }
        }

        /// <summary>
        /// Applies the same checks as ValidateRelationExist using transaction-free reads, with one
        /// difference. The service-type check and the duplicate lookup run only when module is "I".
        /// ValidateRelationExist runs the type check for any module except "PI" and the duplicate
        /// lookup for any module.
        /// </summary>
        private void ValidateRelationExistWithoutTransactions(RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento, string module)
        {
            if (relFacturaDetalleServicioDocumento.IdDetalleServicio < 1)
                throw new SupplyTrackValidationException("1BLL129");
            if (relFacturaDetalleServicioDocumento.IdTipoDocumento < 1)
                throw new SupplyTrackValidationException("1BLL130");
            if (relFacturaDetalleServicioDocumento.IdDocumento < 1 && relFacturaDetalleServicioDocumento.Referencia == String.Empty)
                throw new SupplyTrackValidationException("1BLL131");

            #region Validation for ExtraCharges
            InvoiceServiceDetail invoiceServiceDetail = new InvoiceServiceDetail();
            // The line is read through SelectInvoiceServiceDetailDAL, a bare DAL call, so the read
            // stays inside the caller's transaction.
            invoiceServiceDetail = SelectInvoiceServiceDetailDAL(relFacturaDetalleServicioDocumento.IdDetalleServicio);
            Factura factura = SelectFactura(invoiceServiceDetail.IdInvoice);

            // As in the transacted variant, extra-charges invoices skip both checks below.
            if (!factura.ExtraCharges)
            {
                #region Validation: relation type document-service
                // Type 7 is exempt here as well, and any module other than "I" skips this check.
                if (relFacturaDetalleServicioDocumento.IdTipoDocumento != 7 && module == "I")
                {
                    RelFinder relFinder = new RelFinder();
                    relFinder.MainId = invoiceServiceDetail.IdService;
                    relFinder.SecondaryId = relFacturaDetalleServicioDocumento.IdTipoDocumento;
                    IList<RelCatServiceCatDocument> lstRelCatServiceCatDocument = SelectDocumentTypeByServiceDAL(relFinder);

                    if (lstRelCatServiceCatDocument == null || lstRelCatServiceCatDocument.Count < 1)
                        throw new SupplyTrackValidationException("1BLL134");
                }
                #endregion
                #region Validation: Relation Document
                // Types 8 and 5 are exempt, relations without a positive document id are exempt,
                // and only module "I" is checked.
                if (relFacturaDetalleServicioDocumento.IdDocumento > 0 &&
                    relFacturaDetalleServicioDocumento.IdTipoDocumento != 8 &&
                    relFacturaDetalleServicioDocumento.IdTipoDocumento != 5 &&
                    module == "I")
                {
                    RelFacturaDetalleServicioDocumentoFinder relFacturaDetalleServicioDocumentoFinder = new RelFacturaDetalleServicioDocumentoFinder();
                    relFacturaDetalleServicioDocumentoFinder.IdDocumento = relFacturaDetalleServicioDocumento.IdDocumento;
                    relFacturaDetalleServicioDocumentoFinder.IdTipoDocumento = relFacturaDetalleServicioDocumento.IdTipoDocumento;
                    relFacturaDetalleServicioDocumentoFinder.IdCargoExtra = relFacturaDetalleServicioDocumento.IdCargoExtra;
                    relFacturaDetalleServicioDocumentoFinder.IdPedimentoContribution = relFacturaDetalleServicioDocumento.IdPedimentoContribution;
                    relFacturaDetalleServicioDocumentoFinder.IdInvoiceDetail = relFacturaDetalleServicioDocumento.IdInvoiceDetail;
                    relFacturaDetalleServicioDocumentoFinder.ExtraChargesInvoice = false;

                    if (relFacturaDetalleServicioDocumentoFinder.IdCargoExtra <= 0 && relFacturaDetalleServicioDocumentoFinder.IdPedimentoContribution <= 0)
                        relFacturaDetalleServicioDocumentoFinder.IdSCMInvoiceException = factura.IdFactura;

                    IList<RelFacturaDetalleServicioDocumento> lstRelFacturaDetalleServicioDocumento = SelectDocumentsDAL(relFacturaDetalleServicioDocumentoFinder);

                    if (lstRelFacturaDetalleServicioDocumento != null && lstRelFacturaDetalleServicioDocumento.Count >= 1)
                        throw new SupplyTrackValidationException("1BLL114");
                }
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Reads one stored line by id with no transaction of its own.
        /// </summary>
        private InvoiceServiceDetail SelectInvoiceServiceDetailDAL(int idInvoiceServiceDetail)
        {
            InvoiceServiceDetailDAL invoiceServiceDetailDAL = new InvoiceServiceDetailDAL();
            invoiceServiceDetailDAL.Map = mapper;

            try
            {
                return invoiceServiceDetailDAL.Select(idInvoiceServiceDetail);
            }
            catch (Exception ex)
            {
                throw new System.Exception("Error - Tier:DAL; Location:InvoiceServiceDetailBLL.cs; Class:InvoiceServiceDetailDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Stores a line, points the images at it and, when idCargoRelease is not -1, links it to
        /// that cargo release as type 8. With invoice details, one relation per detail goes through
        /// insertWithTPS. Otherwise a single relation is written.
        /// </summary>
        public int InsertCargoReleaseDetail(InvoiceServiceDetail invoiceServiceDetail,int idCargoRelease, IList<TPSInvoice> lstTPSInvoice, IList<CatImage> lstImages, IList<FacturaDetalle> lstInvoiceDetails, string module)
        {
            invoiceServiceDetail.IdInvoiceServiceDetail = insertManually(invoiceServiceDetail);
            try
            {
                #region Insert Images
                foreach (CatImage image in lstImages)
                {
                    image.IdDocumento = invoiceServiceDetail.IdInvoiceServiceDetail;
                    UpdateImage(image);
                }
                #endregion
                // -1 means no cargo release was chosen. The line and its images are kept without a
                // document relation.
                if (idCargoRelease != -1)
                {
                    RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento = new RelFacturaDetalleServicioDocumento();
                    relFacturaDetalleServicioDocumento.IdTipoDocumento = 8;
                    relFacturaDetalleServicioDocumento.IdDocumento = idCargoRelease;
                    relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
                    relFacturaDetalleServicioDocumento.Module = module;
                    relFacturaDetalleServicioDocumento.Login = login;
                    // Validation runs once, before IdInvoiceDetail is set. Type 8 skips the
                    // duplicate lookup in any case.
                    ValidateRelationExist(relFacturaDetalleServicioDocumento, module);
                    // The shared relation object gets each invoice detail's IdDetalleFactura in
                    // turn. Each pass writes one row per TPS invoice, or one row when there are
                    // none.
                    if (lstInvoiceDetails != null && lstInvoiceDetails.Count > 0)
                    {
                        foreach(FacturaDetalle invoiceDetail in lstInvoiceDetails)
                        {
                            relFacturaDetalleServicioDocumento.IdInvoiceDetail = invoiceDetail.IdDetalleFactura;
                            insertWithTPS(invoiceServiceDetail.IdInvoiceServiceDetail, relFacturaDetalleServicioDocumento, lstTPSInvoice);
                        }
                    }
                    else
                    {
                        insertWithTPS(invoiceServiceDetail.IdInvoiceServiceDetail, relFacturaDetalleServicioDocumento, lstTPSInvoice);
                    }
                }
            }
            catch (Exception ex)
            {
                PhysicalDelete(invoiceServiceDetail.IdInvoice, invoiceServiceDetail.IdInvoiceServiceDetail);
                invoiceServiceDetail.IdInvoiceServiceDetail = -1;
                throw ex;
            }
            return invoiceServiceDetail.IdInvoiceServiceDetail;
        }

        /// <summary>
        /// Stores a line, points the images at it and links it to each cargo release in the list.
        /// Any failure deletes the line and its relations and resets the id to -1.
        /// </summary>
        public int InsertCargoReleaseDetail(InvoiceServiceDetail invoiceServiceDetail, IList<CargoRelease> lstCargoReleases, IList<TPSInvoice> lstTPSInvoice, IList<CatImage> lstImages, string module)
        {
            invoiceServiceDetail.IdInvoiceServiceDetail = insertManually(invoiceServiceDetail);
            try
            {
                #region Insert Images
                foreach (CatImage image in lstImages)
                {
                    image.IdDocumento = invoiceServiceDetail.IdInvoiceServiceDetail;
                    UpdateImage(image);
                }
                #endregion
                relateCargoReleaseToServiceDetail(invoiceServiceDetail, lstCargoReleases, lstTPSInvoice, module);
            }
            catch (Exception ex)
            {
                PhysicalDelete(invoiceServiceDetail.IdInvoice, invoiceServiceDetail.IdInvoiceServiceDetail);
                invoiceServiceDetail.IdInvoiceServiceDetail = -1;
                throw ex;
            }
            return invoiceServiceDetail.IdInvoiceServiceDetail;
        }


        /// <summary>
        /// Links the line to each cargo release as type 8, with a new relation object and its own
        /// validation per release.
        /// </summary>
        private void relateCargoReleaseToServiceDetail(InvoiceServiceDetail invoiceServiceDetail, IList<CargoRelease> lstCargoReleases, IList<TPSInvoice> lstTPSInvoice, string module)
        {
            // A null or empty list links nothing and raises no error.
            if(lstCargoReleases!=null && lstCargoReleases.Count>0)
            {
                RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento;
                foreach(CargoRelease cargoRelease in lstCargoReleases)
                {
                    relFacturaDetalleServicioDocumento = new RelFacturaDetalleServicioDocumento();
                    relFacturaDetalleServicioDocumento.IdTipoDocumento = 8;
                    relFacturaDetalleServicioDocumento.IdDocumento = cargoRelease.IdCargoRelease;
                    relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
                    relFacturaDetalleServicioDocumento.Module = module;
                    relFacturaDetalleServicioDocumento.Login = login;
                    ValidateRelationExist(relFacturaDetalleServicioDocumento, module);
                    insertWithTPS(invoiceServiceDetail.IdInvoiceServiceDetail, relFacturaDetalleServicioDocumento, lstTPSInvoice);
                }
            }           
        }


        /// <summary>
        /// Transaction-free counterpart of relateCargoReleaseToServiceDetail for
        /// relateServiceDetail, using the module "I" validation rules.
        /// </summary>
        private void relateCargoReleaseToServiceDetailWithoutTransactions(InvoiceServiceDetail invoiceServiceDetail, IList<CargoRelease> lstCargoReleases, IList<TPSInvoice> lstTPSInvoice, string module)
        {
            if (lstCargoReleases != null && lstCargoReleases.Count > 0)
            {
                RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento;
                foreach (CargoRelease cargoRelease in lstCargoReleases)
                {
                    relFacturaDetalleServicioDocumento = new RelFacturaDetalleServicioDocumento();
                    relFacturaDetalleServicioDocumento.IdTipoDocumento = 8;
                    relFacturaDetalleServicioDocumento.IdDocumento = cargoRelease.IdCargoRelease;
                    relFacturaDetalleServicioDocumento.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
                    relFacturaDetalleServicioDocumento.Module = module;
                    relFacturaDetalleServicioDocumento.Login = login;
                    ValidateRelationExistWithoutTransactions(relFacturaDetalleServicioDocumento, module);
                    insertWithTPSWithoutTransactions(invoiceServiceDetail.IdInvoiceServiceDetail, relFacturaDetalleServicioDocumento, lstTPSInvoice);
                }
            }
        }


        /// <summary>
        /// Physical delete of a ServiceInvoiceDetail
        /// </summary>
        /// <param name="idInvoice">
        /// unused parameter since 1/04/2013, 
        /// hasn't been removed as we're uncertain of some things of TalmeRo BL migration.
        /// Can be removed this parameter in the future after more study.
        /// </param>
        /// <param name="idInvoiceServiceDetail"></param>
        public void PhysicalDelete(int idInvoice, int idInvoiceServiceDetail)
        {
            try
            {
                // Ids of 0 or below do nothing. Callers can therefore run this after a failed
                // insert whose id never became positive.
                if (idInvoiceServiceDetail > 0)
                {
                    // Everything below runs in one transaction and deletes dependent rows before
                    // the line row itself. The delete helpers roll this transaction back
                    // themselves when their call fails.
                    mapper.BeginTransaction();
                    // BORRAR LAS RELACIONES ANTES DEL DETALLE FACTURA SERVICIO!!!!!!!!!

                    #region Logic delete images (type of images 19 and 20)
                    CatalogFinder finder = new CatalogFinder();
                    // Images of types 19 and 20 tied to this line id are collected and logically
                    // deleted rather than removed.
                    finder.IdGeneric = idInvoiceServiceDetail;
                    finder.IdType = 19;
                    // The cast to List<CatImage> needs SelectImages to return a List<CatImage>
                    // instance. Any other IList implementation throws InvalidCastException here.
                    List<CatImage> lstCatImageDetail = (List<CatImage>)SelectImages(finder);
                    finder.IdType = 20;
                    lstCatImageDetail.AddRange(SelectImages(finder));
                    if (lstCatImageDetail != null)
                    {
                        foreach (CatImage image in lstCatImageDetail)
                            LogicalDeleteImage(image);
                    }
                    #endregion

                    #region physical delete Rel_LCLServiceInvoiceDetailReceptionDetail
                    // Each delete object carries only the line id, so every matching row for the
                    // line is removed.
                    RelServiceInvoiceDetailReceptionDetail withoutPackage = new RelServiceInvoiceDetailReceptionDetail();
                    withoutPackage.IdServiceInvoiceDetail = idInvoiceServiceDetail;
                    PhysicalDeleteRelServiceInvoiceDetailReceptionDetail(withoutPackage);
                    #endregion
                    #region physical delete Rel_LCLServiceInvoiceDetailReceptionPackage
                    RelServiceInvoiceDetailReceptionPackage package = new RelServiceInvoiceDetailReceptionPackage();
                    package.IdServiceInvoiceDetail = idInvoiceServiceDetail;
                    PhysicalDeleteRelServiceInvoiceDetailReceptionPackage(package);
                    #endregion
                    #region physical delete Rel
                    RelFacturaDetalleServicioDocumento relInvoiceDocument = new RelFacturaDetalleServicioDocumento();
                    relInvoiceDocument.IdDetalleServicio = idInvoiceServiceDetail;
                    PhysicalDeleteRelFacturaDetalleServicioDocumento(relInvoiceDocument);
                    #endregion
                    #region physical delete Rel
                    RelFacturaDetalleTax relFacturaDetalleTax = new RelFacturaDetalleTax();
                    relFacturaDetalleTax.IdDetalleFactura = idInvoiceServiceDetail;
                    // TipoDetalle true matches the flag insertManually and the insurance methods
                    // pass when linking taxes. The tax links written for this line are therefore
                    // the ones removed.
                    relFacturaDetalleTax.TipoDetalle = true;
                    PhysicalDeleteRelFacturaDetalleTax(relFacturaDetalleTax);
                    #endregion
                    #region physical delete exception relationed to InvoiceServiceDetail
                    // Exception-track rows tied to the line are removed before the line itself.
                    ExceptionTrack param = new ExceptionTrack();
                    param.IdDetalleFacturaServicio = idInvoiceServiceDetail;
                    DeleteExceptionServiceInvoice(param);
                    #endregion
                    // The line row itself is deleted last, once no relation refers to it.
                    PhysicalDeleteDAL(idInvoiceServiceDetail);
                    mapper.CommitTransaction();
                }
            }
            #region EXCEPTIONS - Only re launch the error
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            #endregion
        }

        /// <summary>
        /// Returns the base finder results with each line's Taxes filled in, which costs one extra
        /// tax query per line returned.
        /// </summary>
        public override IList<InvoiceServiceDetail> Select(InvoiceServiceDetailFinder invoiceServiceDetailFinder)
        {
            IList<InvoiceServiceDetail> lst = base.Select(invoiceServiceDetailFinder);

            // Taxes are loaded line by line through SelectTaxServiceDetail, each in its own
            // transaction.
            foreach (InvoiceServiceDetail invoiceServiceDetail in lst)
                invoiceServiceDetail.Taxes = SelectTaxServiceDetail(invoiceServiceDetail.IdInvoiceServiceDetail);
            return lst;
        }

        /// <summary>
        /// Returns true when the invoice's supplier entity (IdProveedor) and company entity
        /// (IdCompania) have different IdPais values. The invoice and both entities are read
        /// without a transaction.
        /// </summary>
        public bool InternationalService(int idFactura)
        {
            Factura f = SelectFactura(idFactura);
            Entidad e = SelectEntidad(f.IdProveedor); //Factura -> Proveedor
            Entidad c = SelectEntidad(f.IdCompania); //Factura -> Almacen

            return e.IdPais != c.IdPais;
        }

        /// <summary>
        /// Works like insertManually without currency conversion or TotalServiceCurrency. For
        /// example, quantity 2 at 50 with Tax 16 gives Amount 100 and Total 116. It then links the
        /// line to the invoice as type 4 with the insurance id, with no relation validation and no
        /// cleanup on failure.
        /// </summary>
        public int InsertInsuranceByInvoice(InvoiceServiceDetail invoiceServiceDetail, int idInvoice, string module)
        {
            ValidateServiceDetailFields(invoiceServiceDetail);

            invoiceServiceDetail.Amount = invoiceServiceDetail.Quantity * invoiceServiceDetail.UnitaryPrice;
            invoiceServiceDetail.Total = invoiceServiceDetail.Amount + invoiceServiceDetail.Tax;
            // As in insertManually, only a negative id triggers Insert, and otherwise the given id
            // is reused.
            invoiceServiceDetail.IdInvoiceServiceDetail = (invoiceServiceDetail.IdInvoiceServiceDetail < 0 ? Insert(invoiceServiceDetail) : invoiceServiceDetail.IdInvoiceServiceDetail);

            InsertRelationTaxes(invoiceServiceDetail.Taxes, invoiceServiceDetail.IdInvoiceServiceDetail, true);

            // The relation carries IdInsurance from the line, so the invoice link also records
            // which insurance it belongs to.
            RelFacturaDetalleServicioDocumento relInvoiceServiceDetailInvoiceType = new RelFacturaDetalleServicioDocumento();
            relInvoiceServiceDetailInvoiceType.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
            relInvoiceServiceDetailInvoiceType.IdTipoDocumento = 4;
            relInvoiceServiceDetailInvoiceType.IdDocumento = idInvoice;
            relInvoiceServiceDetailInvoiceType.IdInsurance = invoiceServiceDetail.IdInsurance;
            relInvoiceServiceDetailInvoiceType.Module = module;
            relInvoiceServiceDetailInvoiceType.Login = login;

            InsertRelFacturaDetalleServicioDocumento(relInvoiceServiceDetailInvoiceType);

            return invoiceServiceDetail.IdInvoiceServiceDetail;
        }

        /// <summary>
        /// Stores an insurance line priced as given, links its taxes, then links it to the BL
        /// through relateServiceDetailToInsuranceWithBL. There is no relation validation and no
        /// cleanup on failure.
        /// </summary>
        public int InsertInsuranceByBL(InvoiceServiceDetail invoiceServiceDetail, int idBL, string module)
        {
            ValidateServiceDetailFields(invoiceServiceDetail);

            invoiceServiceDetail.Amount = invoiceServiceDetail.Quantity * invoiceServiceDetail.UnitaryPrice;
            invoiceServiceDetail.Total = invoiceServiceDetail.Amount + invoiceServiceDetail.Tax;
            invoiceServiceDetail.IdInvoiceServiceDetail = (invoiceServiceDetail.IdInvoiceServiceDetail < 0 ? Insert(invoiceServiceDetail) : invoiceServiceDetail.IdInvoiceServiceDetail);

            InsertRelationTaxes(invoiceServiceDetail.Taxes, invoiceServiceDetail.IdInvoiceServiceDetail, true);

            // The BL id given here becomes the relation's document id, while IdInsurance comes
            // from the line.
            relateServiceDetailToInsuranceWithBL(invoiceServiceDetail, idBL, module);

            return invoiceServiceDetail.IdInvoiceServiceDetail;
        }

        /// <summary>
        /// Writes one type 3 relation to the BL carrying IdInsurance. The bare DAL insert joins any
        /// open transaction, and no validation runs.
        /// </summary>
        private void relateServiceDetailToInsuranceWithBL(InvoiceServiceDetail invoiceServiceDetail, int idBL, string module)
        {
            RelFacturaDetalleServicioDocumento relInvoiceServiceDetailInvoiceType = new RelFacturaDetalleServicioDocumento();
            relInvoiceServiceDetailInvoiceType.IdDetalleServicio = invoiceServiceDetail.IdInvoiceServiceDetail;
            relInvoiceServiceDetailInvoiceType.IdTipoDocumento = 3;
            relInvoiceServiceDetailInvoiceType.IdDocumento = idBL;
            relInvoiceServiceDetailInvoiceType.IdInsurance = invoiceServiceDetail.IdInsurance;
            relInvoiceServiceDetailInvoiceType.Module = module;
            relInvoiceServiceDetailInvoiceType.Login = login;

            InsertRelFacturaDetalleServicioDocumento(relInvoiceServiceDetailInvoiceType);
        }

        /// <summary>
        /// Links several existing lines to one document in a single transaction. Each dictionary
        /// entry maps a line id to its concept id and goes through relateServiceDetail with
        /// extraChargesInvoice false. A failure on any entry rolls back all of them.
        /// SupplyTrackExceptions are rethrown as they are and others are wrapped.
        /// </summary>
        public void relateServiceDetailsToDocument(int idDocument, int idDocumentType, Dictionary<int, int> idServiceDetailsAndConceptsToRelate,string module)
        {
            try
            {
                // The transaction opened here is the one the WithoutTransactions helpers join.
                mapper.BeginTransaction();
                foreach (KeyValuePair<int, int> idServiceDetailAndConcept in idServiceDetailsAndConceptsToRelate)
                {
                    relateServiceDetail(idDocument, idDocumentType, idServiceDetailAndConcept, false,module);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Removes all document relations of each listed line in one transaction. The lines
        /// themselves and their tax links stay.
        /// </summary>
        public void deleteServiceDetailsRelationsToDocuments(List<int> lstIdServiceDetailsToUnrelate)
        {
            try
            {
                mapper.BeginTransaction();
                RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDocumento;
                foreach (int idServiceDetailToUnrelate in lstIdServiceDetailsToUnrelate)
                {
                    // Ids of 0 or below are skipped without error.
                    if (idServiceDetailToUnrelate > 0)
                    {
                        relFacturaDetalleServicioDocumento = new RelFacturaDetalleServicioDocumento();
                        relFacturaDetalleServicioDocumento.IdDetalleServicio = idServiceDetailToUnrelate;
                        PhysicalDeleteRelFacturaDetalleServicioDocumento(relFacturaDetalleServicioDocumento);
                    }
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Links every line in the dictionary to every document id in the list inside one
        /// transaction. With extraChargesInvoice true, pedimento documents take their own
        /// TipoOperacion as type. Example: two lines and three documents give six
        /// relateServiceDetail calls, and any failure rolls back all six.
        /// </summary>
        public void relateExtraChargesServiceDetailsToDocuments(List<int> lstDocumentsToRelateIds, int idDocumentType, Dictionary<int, int> idServiceDetailsAndConceptsToRelate,string module)
        {
            try
            {
                mapper.BeginTransaction();
                foreach (KeyValuePair<int, int> idServiceDetailAndConcept in idServiceDetailsAndConceptsToRelate)
                {
                    // Documents are the inner loop, so each line is linked to all documents before
                    // the next line starts.
                    foreach (int idDocument in lstDocumentsToRelateIds)
                        relateServiceDetail(idDocument, idDocumentType, idServiceDetailAndConcept, true,module);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ste)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        #endregion
    }
}
