using System;
using System.Collections.Generic;

using IBatisNet.DataMapper.Configuration.ParameterMapping;

using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

using System.Web;
using SupplyTrack.Resources;

namespace SupplyTrack.BLL
{
    public class LandedCostBLL : GenericBLL<LandedCost, LandedCostDAL, int, LandedCostFinder>
    {
        public LandedCostBLL(LoginInfo info)
            : base(info)
        {

        }

        public override IList<LandedCost> Select(LandedCostFinder landedCostFinder)
        {
            try
            {
                mapper.BeginTransaction();
                IList<LandedCost> list = SelectLandedCost(landedCostFinder);
                decimal acumulated = 0;
                Dictionary<int, decimal> dc = new Dictionary<int, decimal>();
                dc.Add((int)OriginCharge.All, 0);
                dc.Add(((int)OriginCharge.Origin), 0);
                dc.Add(((int)OriginCharge.Destination), 0);
                LandedCost landedCost;
                foreach (LandedCost lc in list)
                {
                    landedCost = lc;

                    switch (landedCostFinder.CalculationMethod)
                    {
                        case "P":
                            landedCost.Value = landedCost.CostByPrice;
                            break;
                        case "W":
                            landedCost.Value = landedCost.CostByWeight;
                            break;
                        default:
                            break;
                    }
                    acumulated += landedCost.Value;
                    landedCost.AccumulatedValue = acumulated;
                    dc[landedCost.OriginCharge] += landedCost.Value;

                    if (landedCost.DocumentName == "InternationalFreight" || landedCost.DocumentName == "DomesticFreight")
                    {
                        landedCost.LstBL = SelectBL(landedCost.IdDocument);
						
						//se agregó esta condición para verificar si es una factura
                        if (landedCost.IdInvoice != -1)
                        {
                            landedCost.AuditSCM = AuditInvoice(landedCost.IdInvoice);/*SE AGREGO AL AUDITORIA PARA INVOICES*/ 
                        }
						
                    }

                }

                foreach (LandedCost lc in list)
                {
                    landedCost = lc;
                    landedCost.AmountByOrigin = dc[landedCost.OriginCharge];
                }

                mapper.CommitTransaction();
                return list;
            }
            catch (SupplyTrackException ex)
            {
                if(mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        //LANDED COST RESUMIDO 
        public IList<LandedCost> SelectByConcept(LandedCostFinder landedCostFinder)
        {
            try
            {
                mapper.BeginTransaction();
                decimal acumulated = 0;
                landedCostFinder.ByConcept = true;
                landedCostFinder.Culture = culture;
                IList<LandedCost> list = SelectLandedCost(landedCostFinder);

                if (list.Count > 0) acumulated = list[0].Value;

                for (int i=0; i<list.Count; i++)
                {
                    list[i].AccumulatedValue = acumulated;

                    if (i + 1 < list.Count && list[i].IdService != list[i + 1].IdService) acumulated += list[i + 1].Value;

					//se consultan Los BLS si el DocumentName es InternationalFreight
                    if (list[i].DocumentName == "InternationalFreight")
                    {
                        list[i].LstBL = SelectBL(list[i].IdDocument);
						//se agregó esta condición para verificar si es una factura
                        if (list[i].IdInvoice != -1)
                        {
                            list[i].AuditSCM = AuditInvoice(list[i].IdInvoice);/*SE AGREGO AL AUDITORIA PARA INVOICES*/
                        }
                    }
                }
                mapper.CommitTransaction();
                return list;
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login,HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Para saber si los costos de nuestra factura no tengan alguna diferencia
        /// con los costos del BL se crea este método para la auditoria de los costos
        /// </summary>
        /// <param name="idInvoice">
        /// número de la factura generada
        /// </param>
        /// <returns>
        /// AuditInvoice regresa 'false' o 'true' dependiendo si encuentra alguna
        /// diferencia
        /// </returns>
        private bool AuditInvoice(int idInvoice)
        {
            try
            {
                bool AuditInvoice = false;
                FacturaDetalleFinder invoiceFinder = new FacturaDetalleFinder();
                invoiceFinder.IdFactura = idInvoice;
                invoiceFinder.Culture = culture;
                IList<FacturaDetalleServicio> lstInvoice = SelectFacturaDetalleServicio(invoiceFinder);

                //para validar todos los costos de la factura Y DEL BL
                foreach (FacturaDetalleServicio invoice in lstInvoice)
                {
                    if (invoice.Importe != invoice.TotalCargoExtraBL) AuditInvoice = true;
                    if (invoice.Importe != invoice.TotalCargoExtra) AuditInvoice = true;
                    if (invoice.TipoPago != "F" && invoice.TipoPago != "Q") AuditInvoice = true;
                }
                return AuditInvoice;
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// FacturaDetalleServicio es una variable que se encarga de mapear los
        /// resultados de los costos de un BL y del BL Master
        /// </summary>
        /// <returns>
        /// SelectFacturaDetalleServicio regresa los resultados de la búsqueda en el mapper
        /// </returns>
        private IList<FacturaDetalleServicio> SelectFacturaDetalleServicio(FacturaDetalleFinder facturaDetalleFinder)
        {
            try
            {
                FacturaDetalleServicioDAL facturaDetalleServicioDAL = new FacturaDetalleServicioDAL();
                return facturaDetalleServicioDAL.Select(facturaDetalleFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:LandedCostBLL.cs; Class:DocumentoTransporteDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Select para consultar un conjunto de documentos de trasporte
        /// con respecto al cumulo de BL y juntar los costos de un BL y su master BL
        /// </summary>
        /// <returns>
        /// SelectBL regresa los resultados de la búsqueda en el mapper
        /// </returns>
        private IList<DocumentoTransporte> SelectBL(int idBL)
        {
            try
            {
                IList<DocumentoTransporte> documentoTransportes = new List<DocumentoTransporte>();
                DocumentoTransporteFinder documentoTransporteFinder = new DocumentoTransporteFinder();
                documentoTransporteFinder.IdDocumentoTransporte = idBL;
                DocumentoTransporte documentoTransport = SelectBL(documentoTransporteFinder)[0];
                documentoTransporteFinder.IdDocumentoTransporte = -1;
                //Si viene de un MasterBL nada mas regresa el ID, pero si viene de un HouseBL
                //Pues busca todos los BL que estan relacionados con esta camino inverso
                documentoTransporteFinder.IdBLMaster = documentoTransport.IdBLMaster > 0 ? documentoTransport.IdBLMaster : int.MaxValue;
                documentoTransportes = SelectBL(documentoTransporteFinder);

                return documentoTransportes;
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:LandedCostBLL.cs; Class:DocumentoTransporteDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Select para consultar un conjunto de documentos de trasporte con respecto al objeto enviado por parametros
        /// </summary>
        /// <returns>
        /// SelectBL regresa los resultados de la búsqueda en el mapper
        /// </returns>
        private IList<DocumentoTransporte> SelectBL(DocumentoTransporteFinder documentoTransporteFinder)
        {
            try
            {
                DocumentoTransporteDAL documentoTransporteDAL = new DocumentoTransporteDAL();
                documentoTransporteDAL.Map = mapper;
                return documentoTransporteDAL.Select(documentoTransporteFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:LandedCostBLL.cs; Class:DocumentoTransporteDAL; Method:Select;\n" + ex.Message);
            }
        }

        private IList<LandedCost> SelectLandedCost(LandedCostFinder finder )
        {
            try
            {
                LandedCostDAL landedCostDAL = new LandedCostDAL();
                landedCostDAL.Map = mapper;
                return landedCostDAL.Select(finder );
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:LandedCostBLL.cs; Class:LandedCostDAL; Method:Select;\n" + ex.Message);
            }
        }
    }
}
