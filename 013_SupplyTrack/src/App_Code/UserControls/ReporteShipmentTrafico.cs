/*
 * Builds the traffic report for one shipment traffic record. GeneratePreparedReport takes a
 * DataSet from a stored procedure through GenerateDataSource and a dictionary of localized
 * captions through GenerateParameters. It passes both to a DefinitionPreparedReport, along with
 * the mapped report path, title and format string. GenerateDataSource names the fourteen result
 * sets by position and, when the POPD set is empty, fills one row from the PEPO record.
 * GenerateParameters picks each leg's two transport-line captions from its transport type id,
 * falling back from POPD to PEPO to the carrier caption.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using SupplyTrack.Tools;
using CrystalDecisions.Shared;
using System.Collections.Generic;
using System.Data;
using Brimelor.Shared.Reporting;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.UserControls
{
    /// <summary>
    /// Each instance serves one shipment traffic id and one culture, both fixed at construction;
    /// the overrides below supply the data, captions, report path, title and export formats for
    /// that record.
    /// </summary>
    public class ReporteShipmentTrafico : ReportControl
    {

        public ReporteShipmentTrafico(int IdST, string cultura)
        {
            IdShipmentTrafico = IdST;
            culturaActual = cultura;
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        public override DataSet GenerateDataSource()
        {
            //Obtiene por medio de un SP los datos para el reporte de tráfico
            SqlParameter[] param = new SqlParameter[2];
            // The culture sent to the procedure is the constructor's value, not the login culture
            // used by ReportTitle, so the data language follows what the caller passed in.
            param[0] = new SqlParameter("@IdShipmentTrafico", IdShipmentTrafico);
            param[1] = new SqlParameter("@Culture", culturaActual);

            DataSet ds = new DataSet();
            // The empty DataSet created on the previous line is replaced by this result; only a
            // null return from the helper reaches the exception branch below.
            ds = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ReporteShipmentTrafico", param);

            if (ds != null)
            {
                // Tables are renamed purely by position, so the procedure must return its fourteen
                // result sets in exactly this order; a DataSet with fewer than fourteen tables
                // throws IndexOutOfRangeException on these lines.
                ds.Tables[0].TableName = "ShipmentTraficoHeaderPage";
                ds.Tables[1].TableName = "ShipmentTraficoHeader";
                ds.Tables[2].TableName = "PEPO";
                ds.Tables[3].TableName = "Equipos";
                ds.Tables[4].TableName = "Facturas";
                ds.Tables[5].TableName = "Mercancia";
                ds.Tables[6].TableName = "POPD";
                ds.Tables[7].TableName = "PDADFPreAduana";
                ds.Tables[8].TableName = "PDADFDesaduana";
                ds.Tables[9].TableName = "PDADFBultos";
                ds.Tables[10].TableName = "EquiposPEPO";
                ds.Tables[11].TableName = "EquiposPOPD";
                ds.Tables[12].TableName = "PDADespacho";
                ds.Tables[13].TableName = "EncabezadoMercancia";

                // The PEPO record is read separately from the procedure's output so that its two
                // line values can seed the POPD table when that table comes back empty.
                ShipmentTraficoPEPOBLL objShipmentTraficoPEPOBLL = new ShipmentTraficoPEPOBLL(li);
                ShipmentTraficoPEPO objShipmentTraficoPEPO = new ShipmentTraficoPEPO();

                objShipmentTraficoPEPO = objShipmentTraficoPEPOBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico);

                // With no POPD rows from the procedure, one row is built from the PEPO leg so the
                // POPD section still shows carrier data; if there is no PEPO record either, the
                // table stays empty.
                if (ds.Tables[6].Rows.Count <= 0)
                {
                    if (objShipmentTraficoPEPO != null)
                    {
                        // NewRow follows the table's schema, so the POPD result set must carry
                        // LAB, Linea2, TipoTransporte and Transhipment columns even when it has no
                        // rows; assigning to a missing column throws ArgumentException.
                        DataRow dr = ds.Tables[6].NewRow();

                        dr["LAB"] = objShipmentTraficoPEPO.Linea1;
                        dr["Linea2"] = objShipmentTraficoPEPO.Linea2;
                        // Takes the transport type from the first row of the PEPO result set, so
                        // that set needs at least one row whenever a PEPO record exists;
                        // Transhipment is the literal No, not a localized resource.
                        dr["TipoTransporte"] = ds.Tables[2].Rows[0]["TipoTransporte"];
                        dr["Transhipment"] = "No";

                        // After this Add the POPD table holds exactly one row, the synthesized
                        // one.
                        ds.Tables[6].Rows.Add(dr);
                    }
                }
            }
            else
            {
                // Raised with a localized message when the helper returns null;
                // GeneratePreparedReport calls this method first, so no parameters are built in
                // that case.
                throw new Exception(Resources.SupplyTrack.NoDataToGenerateReport);
            }

            return ds;
        }

        /// <summary>
        /// Genera el diccionario de Parámetros asociados al reporte
        /// </summary>
        /// <returns>Diccionario con los parámetros requeridos por el reporte</returns>
        public override IDictionary<string, object> GenerateParameters()
        {
            // Every entry goes in through Dictionary.Add, which throws ArgumentException on a
            // duplicate key, so each key may be added only once along any path through this
            // method.
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            ShipmentTraficoPOPDBLL objShipmentTraficoPOPDBLL = new ShipmentTraficoPOPDBLL(li);
            ShipmentTraficoPEPOBLL objShipmentTraficoPEPOBLL = new ShipmentTraficoPEPOBLL(li);

            ShipmentTraficoPOPD objShipmentTraficoPOPD = new ShipmentTraficoPOPD();
            ShipmentTraficoPEPO objShipmentTraficoPEPO = new ShipmentTraficoPEPO();

            // Both leg records are loaded up front; the Exists calls below, not null checks on
            // these objects, decide which caption branch runs.
            objShipmentTraficoPOPD = objShipmentTraficoPOPDBLL.SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico);
            objShipmentTraficoPEPO = objShipmentTraficoPEPOBLL.SelectShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico);

            // Nearly every entry is a static resource caption rather than data, resolved through
            // the Resources.SupplyTrack accessors; the title is upper-cased.
            parameters.Add("Title", Resources.SupplyTrack.Traffic.ToUpper());
            parameters.Add("FechaFormato", Resources.SupplyTrack.FechaFormato);
            parameters.Add("NumeroTrafico", Resources.SupplyTrack.TrackingNumber2);
            parameters.Add("AgenciaAduanal", Resources.SupplyTrack.CustomsBroker2);
            parameters.Add("Oficina", Resources.SupplyTrack.Office);
            parameters.Add("EmbarqueDe", Resources.SupplyTrack.ShipmentOf);
            parameters.Add("TipoOperacion", Resources.SupplyTrack.OperationType);
            parameters.Add("Transito", Resources.SupplyTrack.InbondT);
            // Replace removes every colon from the caption so it reads as a plain label;
            // ReceivedBy further down receives the same colon-free text under its own key.
            parameters.Add("RecibidoYCapturado", Resources.SupplyTrack.RecAndCaptBy.Replace(":", ""));
            parameters.Add("OficinaML", Resources.SupplyTrack.OficinaBrimelor);
            parameters.Add("Ejecutivo", Resources.SupplyTrack.Ejecutivo);
            parameters.Add("DatosRecoleccion", Resources.SupplyTrack.TransportationDataCollection);
            parameters.Add("GeneralesMercancia", Resources.SupplyTrack.GeneralsOfMerchandise);
            parameters.Add("RutaRecoleccion", Resources.SupplyTrack.CollectionRoute);
            parameters.Add("FechaTrafico", Resources.SupplyTrack.CreationDate);
            parameters.Add("Transportista", Resources.SupplyTrack.CarrierLine);
            parameters.Add("GuiaMaster", Resources.SupplyTrack.BLGuiaMaster);
            parameters.Add("GuiaHouse", Resources.SupplyTrack.BLGuiaHouse);
            parameters.Add("CostoFlete", Resources.SupplyTrack.FreightCost);
            parameters.Add("Moneda", Resources.SupplyTrack.Currency);
            parameters.Add("GuiaPagadoHasta", Resources.SupplyTrack.FreightPaidTo);
            parameters.Add("Bultos", Resources.SupplyTrack.Bulks);
            parameters.Add("TipoFlete", Resources.SupplyTrack.FreightType);
            parameters.Add("PuntoEmbarquePE", Resources.SupplyTrack.ShippingPoint);
            parameters.Add("TipoTransportePEPO", Resources.SupplyTrack.TransportTypeSPOP);
            parameters.Add("FechaSalidaPEPO", Resources.SupplyTrack.ShipmentDate);
            parameters.Add("PuertoOrigenPEPO", Resources.SupplyTrack.OriginPortDepartureOP);

            // LAB and Linea2 caption the two transport lines of the PEPO leg. With a PEPO record,
            // the type id picks them: 1 uses PlatesVehicle, 2 Ship2, 3 Airline2 and Plane, 4
            // Tractor, while null, 5 and 6 repeat CarrierLine. The ifs are independent and
            // mutually exclusive, so an id outside 1–6 adds neither key.
            if (objShipmentTraficoPEPOBLL.ExistsShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico))
            {
                if (objShipmentTraficoPEPO.IdShipmentTransportType == 1)
                {
                    parameters.Add("LAB", Resources.SupplyTrack.CarrierLine);
                    parameters.Add("Linea2", Resources.SupplyTrack.PlatesVehicle);
                }
                if (objShipmentTraficoPEPO.IdShipmentTransportType == 2)
                {
                    parameters.Add("LAB", Resources.SupplyTrack.CarrierLine);
                    parameters.Add("Linea2", Resources.SupplyTrack.Ship2);
                }
                if (objShipmentTraficoPEPO.IdShipmentTransportType == 3)
                {
                    parameters.Add("LAB", Resources.SupplyTrack.Airline2);
                    parameters.Add("Linea2", Resources.SupplyTrack.Plane);
                }
                if (objShipmentTraficoPEPO.IdShipmentTransportType == 4)
                {
                    parameters.Add("LAB", Resources.SupplyTrack.CarrierLine);
                    parameters.Add("Linea2", Resources.SupplyTrack.Tractor);
                }
                if (objShipmentTraficoPEPO.IdShipmentTransportType == null || objShipmentTraficoPEPO.IdShipmentTransportType == 5 || objShipmentTraficoPEPO.IdShipmentTransportType == 6)
                {
                    parameters.Add("LAB", Resources.SupplyTrack.CarrierLine);
                    parameters.Add("Linea2", Resources.SupplyTrack.CarrierLine);
                }
            }
            else
            {
                // No PEPO record exists, so both captions fall back to the carrier caption.
                parameters.Add("LAB", Resources.SupplyTrack.CarrierLine);
                parameters.Add("Linea2", Resources.SupplyTrack.CarrierLine);
            }

            parameters.Add("DescripcionGenerica", Resources.SupplyTrack.GenericDescription);
            parameters.Add("FechaEmbarquePEPO", Resources.SupplyTrack.DepartureDateOP);
            parameters.Add("PEPO", Resources.SupplyTrack.ShippingPointOriginPoint);
            parameters.Add("ArrivalPOSDate", Resources.SupplyTrack.ArrivalPOSDate);
            parameters.Add("ShipperReference", Resources.SupplyTrack.ShipmentReference);

            parameters.Add("EquiposCabecera", Resources.SupplyTrack.Equipments);
            parameters.Add("TipoCarga", Resources.SupplyTrack.CargoType);
            parameters.Add("TipoContenedor", Resources.SupplyTrack.EquipmentType);
            parameters.Add("NumeroEquipo", Resources.SupplyTrack.EquipmentNumber);
            parameters.Add("SecaRefrigerada", Resources.SupplyTrack.DryRefrigerated);
            // TransbordoEquipo holds a resolved Yes or No answer rather than a label, taken from
            // SelectTransbordo for this shipment's equipment.
            if (new ShipmentTraficoEquipmentBLL(li).SelectTransbordo(IdShipmentTrafico))
                parameters.Add("TransbordoEquipo", Resources.SupplyTrack.Yes);
            else
                parameters.Add("TransbordoEquipo", Resources.SupplyTrack.No);

            parameters.Add("Pagina", Resources.SupplyTrack.Page);
            parameters.Add("De", Resources.SupplyTrack.Of);

            // Only the exact string es-MX gets day-first dates; every other culture prints month
            // first. For the 4th day of the 3rd month at 14:05:09, es-MX yields 04/03/yyyy
            // 14:05:09 and any other culture 03/04/yyyy 14:05:09.
            if (culturaActual == "es-MX")
            {
                // DateTime.Now is the server's local clock, which is why the local time zone name
                // is added as ZonaHoraria below.
                parameters.Add("FechaImpresion", Resources.SupplyTrack.FechaImpresion + " " + string.Format("{0:dd/MM/yyyy HH:mm:ss}", DateTime.Now));
            }
            else
            {
                parameters.Add("FechaImpresion", Resources.SupplyTrack.FechaImpresion + " " + string.Format("{0:MM/dd/yyyy HH:mm:ss}", DateTime.Now));
            }

            parameters.Add("FechaActualizacion", Resources.SupplyTrack.LastUpdate);
            // Keeps the display name up to and including the first closing parenthesis, so
            // "(UTC-06:00) Central Time" becomes "(UTC-06:00)"; with no ')' IndexOf returns -1,
            // the length becomes 0 and the value is empty.
            parameters.Add("ZonaHoraria", TimeZoneInfo.Local.DisplayName.Substring(0, TimeZoneInfo.Local.DisplayName.IndexOf(')') + 1));

            parameters.Add("FacturasEncabezado", Resources.SupplyTrack.Invoices);
            parameters.Add("Factura", Resources.SupplyTrack.Invoice);
            parameters.Add("FechaFactura", Resources.SupplyTrack.InvoiceDate);
            parameters.Add("Proveedor", Resources.SupplyTrack.Supplier);
            parameters.Add("NumeroOrden", Resources.SupplyTrack.OrderNumber);
            parameters.Add("FechaOrden", Resources.SupplyTrack.OrderDate);
            parameters.Add("ValorFactura", Resources.SupplyTrack.InvoiceValue);

            parameters.Add("POPDCabecera", Resources.SupplyTrack.OriginPortDestinationPort);
            parameters.Add("TipoTransportePOPD", Resources.SupplyTrack.TransportTypeOPDP);
            parameters.Add("PuertoDestinoPOPD", Resources.SupplyTrack.OriginDestPortDP);
            parameters.Add("ETA", Resources.SupplyTrack.ETA);
            parameters.Add("ETAPre", Resources.SupplyTrack.ETAPreAlert);
            parameters.Add("FechaArribo", Resources.SupplyTrack.DateArrivalPort);
            parameters.Add("FechaDeposito", Resources.SupplyTrack.WarehouseDate);
            parameters.Add("RecibeEmbarque", Resources.SupplyTrack.ReceivedShipmentBy);
            parameters.Add("FechaBL", Resources.SupplyTrack.RevalidationBLGuide);
            parameters.Add("FechaSPrevio", Resources.SupplyTrack.ApplicationPrevio);
            parameters.Add("FechaPrevio", Resources.SupplyTrack.PrevioDate);
            parameters.Add("FechaAnticipo", Resources.SupplyTrack.AdvanceExpenseRequirement);
            parameters.Add("TransbordoPregunta", Resources.SupplyTrack.TransbordoPregunta);
            parameters.Add("TranshipmentPregunta", Resources.SupplyTrack.Transhipment);

            // LABPOPD and Linea2POPD caption the POPD leg with the same id mapping as above. The
            // POPD record's type wins, then the PEPO record's type when no POPD record exists,
            // then the carrier caption. This mirrors GenerateDataSource, which fills an empty POPD
            // table from PEPO.
            if (objShipmentTraficoPOPDBLL.ExistsShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico))
            {
                if (objShipmentTraficoPOPD.IdShipmentTransportType == 1)
                {
                    parameters.Add("LABPOPD", Resources.SupplyTrack.CarrierLine);
                    parameters.Add("Linea2POPD", Resources.SupplyTrack.PlatesVehicle);
                }
                if (objShipmentTraficoPOPD.IdShipmentTransportType == 2)
                {
                    parameters.Add("LABPOPD", Resources.SupplyTrack.CarrierLine);
                    parameters.Add("Linea2POPD", Resources.SupplyTrack.Ship2);
                }
                if (objShipmentTraficoPOPD.IdShipmentTransportType == 3)
                {
                    parameters.Add("LABPOPD", Resources.SupplyTrack.Airline2);
                    parameters.Add("Linea2POPD", Resources.SupplyTrack.Plane);
                }
                if (objShipmentTraficoPOPD.IdShipmentTransportType == 4)
                {
                    parameters.Add("LABPOPD", Resources.SupplyTrack.CarrierLine);
                    parameters.Add("Linea2POPD", Resources.SupplyTrack.Tractor);
                }
                if (objShipmentTraficoPOPD.IdShipmentTransportType == null || objShipmentTraficoPOPD.IdShipmentTransportType == 5 || objShipmentTraficoPOPD.IdShipmentTransportType == 6)
                {
                    parameters.Add("LABPOPD", Resources.SupplyTrack.CarrierLine);
                    parameters.Add("Linea2POPD", Resources.SupplyTrack.CarrierLine);
                }
            }
            else
            {
                if (objShipmentTraficoPEPOBLL.ExistsShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico))
                {
                    if (objShipmentTraficoPEPO.IdShipmentTransportType == 1)
                    {
                        parameters.Add("LABPOPD", Resources.SupplyTrack.CarrierLine);
                        parameters.Add("Linea2POPD", Resources.SupplyTrack.PlatesVehicle);
                    }
                    if (objShipmentTraficoPEPO.IdShipmentTransportType == 2)
                    {
                        parameters.Add("LABPOPD", Resources.SupplyTrack.CarrierLine);
                        parameters.Add("Linea2POPD", Resources.SupplyTrack.Ship2);
                    }
                    if (objShipmentTraficoPEPO.IdShipmentTransportType == 3)
                    {
                        parameters.Add("LABPOPD", Resources.SupplyTrack.Airline2);
                        parameters.Add("Linea2POPD", Resources.SupplyTrack.Plane);
                    }
                    if (objShipmentTraficoPEPO.IdShipmentTransportType == 4)
                    {
                        parameters.Add("LABPOPD", Resources.SupplyTrack.CarrierLine);
                        parameters.Add("Linea2POPD", Resources.SupplyTrack.Tractor);
                    }
                    if (objShipmentTraficoPEPO.IdShipmentTransportType == null || objShipmentTraficoPEPO.IdShipmentTransportType == 5 || objShipmentTraficoPEPO.IdShipmentTransportType == 6)
                    {
                        parameters.Add("LABPOPD", Resources.SupplyTrack.CarrierLine);
                        parameters.Add("Linea2POPD", Resources.SupplyTrack.CarrierLine);
                    }
                }
                else
                {
                    // Neither leg record exists, so both POPD captions fall back to the carrier
                    // caption.
                    parameters.Add("LABPOPD", Resources.SupplyTrack.CarrierLine);
                    parameters.Add("Linea2POPD", Resources.SupplyTrack.CarrierLine); 
                }
            }

            parameters.Add("FechaCreacion", Resources.SupplyTrack.CreationDate);
            parameters.Add("FechaLlegadaMercancia", Resources.SupplyTrack.ArrivalDateMerchandise);
            parameters.Add("ReceivedBy", Resources.SupplyTrack.RecAndCaptBy.Replace(":", ""));
            parameters.Add("Discrepancia", Resources.SupplyTrack.MaterialQtyDiscr);
            parameters.Add("Referencia", Resources.SupplyTrack.Reference);
            parameters.Add("DescripcionMercancia", Resources.SupplyTrack.MerchandiseDescription);
            parameters.Add("ComentariosGenerales", Resources.SupplyTrack.GeneralComments);

            parameters.Add("MercanciaCabecera", Resources.SupplyTrack.Merchandise);
            parameters.Add("Entrada", Resources.SupplyTrack.EntryNumber);
            parameters.Add("TipoEquipo", Resources.SupplyTrack.EquipmentType);
            parameters.Add("Item", Resources.SupplyTrack.Item);
            parameters.Add("TipoBulto", Resources.SupplyTrack.BulkType);
            parameters.Add("BultosRecibidos", Resources.SupplyTrack.ReceivedBulks);
            parameters.Add("Ubicacion", Resources.SupplyTrack.Location);

            // Captions for the destination-port-to-final-destination section, grouped into
            // pre-customs, clearance and bulk counts alongside the PDADFPreAduana, PDADFDesaduana
            // and PDADFBultos tables.
            parameters.Add("PDADFCabecera", Resources.SupplyTrack.DestinationPortFinalDestination);
            parameters.Add("PreAduanaSeccion", Resources.SupplyTrack.PreCustoms);
            parameters.Add("EntradaItem", Resources.SupplyTrack.EntryItem);
            parameters.Add("Pedimento", Resources.SupplyTrack.ImpoExpoForm);
            parameters.Add("FechaPagoPedimento", Resources.SupplyTrack.GALDARIOPaymentDate);
            parameters.Add("OrdenCarga", Resources.SupplyTrack.CargoOrder);
            parameters.Add("FechaSalidaOrden", Resources.SupplyTrack.CargoOrderOutDate);
            parameters.Add("Transfer", Resources.SupplyTrack.Transfer);

            parameters.Add("DesaduanaSeccion", Resources.SupplyTrack.CustomsClearanceShipping);
            parameters.Add("TipoTransportePDA", Resources.SupplyTrack.TypeTransport);
            parameters.Add("Equipo", Resources.SupplyTrack.Equipment);
            parameters.Add("Placas", Resources.SupplyTrack.PlatesVehicle);
            parameters.Add("Desaduanamiento", Resources.SupplyTrack.CustomsClearance);
            parameters.Add("DestinoFinal", Resources.SupplyTrack.FinalDestination);
            parameters.Add("FechaRecibo", Resources.SupplyTrack.ReceiptDate);
            parameters.Add("QuienRecibio", Resources.SupplyTrack.WhoReceived);
            parameters.Add("EIR", Resources.SupplyTrack.NumeroEIR);
            parameters.Add("EIRFecha", Resources.SupplyTrack.EIRDate);
            parameters.Add("InstruccionesEspeciales", Resources.SupplyTrack.SpecialInstructions);
            parameters.Add("BultosTotales", Resources.SupplyTrack.TotalBulks);
            parameters.Add("BultosPendientes", Resources.SupplyTrack.BulksPendingScan);
            parameters.Add("BultosEmbarcados", Resources.SupplyTrack.BulksShippedtoFD);
            parameters.Add("BultosRecibidosPDA", Resources.SupplyTrack.BulksReceiveFD);

            parameters.Add("PDADespachoCabecera", Resources.SupplyTrack.PDAActividadesDespacho);
            parameters.Add("FullDocuments", Resources.SupplyTrack.FullDocuments);
            parameters.Add("LastCoveDigitalization", Resources.SupplyTrack.LastCoveDigitalization);
            parameters.Add("PaidPedimento", Resources.SupplyTrack.PaidPedimento);
            parameters.Add("LastRemesa", Resources.SupplyTrack.LastRemesa);
            parameters.Add("FileGlosa", Resources.SupplyTrack.DocumentGlosa);
            parameters.Add("DispatchAppoiment", Resources.SupplyTrack.DispatchAppoiment);
            parameters.Add("Desconsolidacion", Resources.SupplyTrack.Desconsolidacion);
            parameters.Add("TransportRequirement", Resources.SupplyTrack.TransportRequirement);
            // CargoOrderNumber and ReceiptDate reuse the resources behind OrdenCarga and
            // FechaRecibo under distinct keys, which Add requires.
            parameters.Add("CargoOrderNumber", Resources.SupplyTrack.CargoOrder);
            parameters.Add("ReceiptDate", Resources.SupplyTrack.ReceiptDate);
            parameters.Add("CarrierOutDate", Resources.SupplyTrack.CarrierOutDate);

            return parameters;
        }


        /// <summary>
        /// Obtiene la ruta del reporte
        /// </summary>
        public override string ReportVirtualPath
        {
            // Application-relative path; GeneratePreparedReport turns it into a physical file path
            // with Server.MapPath.
            get { return "~/Reportes/ReportShipmentTrafico.rdlc"; }
        }

        /// <summary>
        /// Obtiene el titulo del reporte
        /// </summary>
        public override string ReportTitle
        {
            get
            {
                // Reads the login info's culture, not the culture passed to the constructor, so
                // the title and the data language can differ; any culture other than en-US or
                // es-MX yields an empty title.
                if (li.Culture == "en-US")
                {
                    return "Shipment Report";
                }
                else if (li.Culture == "es-MX")
                {
                    return "Reporte Trafico";
                }
                return "";
            }
        }

        /// <summary>
        /// Limpia los campos del reporte
        /// </summary>
        public override void ClearFields()
        {

        }

        /// <summary>
        /// Proporciona los formatos disponibles para exportar el reporte
        /// </summary>
        /// <returns>Formatos disponibles</returns>
        public override ReportFormat[] GetAvailableFormats()
        {
            // GetFormat maps these three to WORD, PDF and Excel, so all three are accepted there.
            return new ReportFormat[] { ReportFormat.Word, ReportFormat.PDF, ReportFormat.Excel };
        }

        /// <summary>
        /// Obtiene el módulo del reporte
        /// </summary>
        public override ReportModule Module
        {
            get { return ReportModule.Bookings; }
        }

        /// <summary>
        /// Prepara el reporte a exportar
        /// </summary>
        /// <param name="format">Formato deseado</param>
        /// <returns>Reporte pre-procesado para exportar</returns>
        public override PreparedReport GeneratePreparedReport(ReportFormat format)
        {
            //Source Data
            DataSet ds = GenerateDataSource();
            //Parameters
            IDictionary<string, object> parameters = GenerateParameters();

            // Mapping the path through HttpContext.Current needs a live request; by this point
            // GenerateDataSource has already run, so a null data set has thrown before any
            // parameter was built.
            DefinitionPreparedReport preparedReport = new DefinitionPreparedReport(HttpContext.Current.Server.MapPath(ReportVirtualPath));
            //Report Format
            preparedReport.ReportFormat = GetFormat(format);
            //Report Title
            preparedReport.ReportTitle = ReportTitle;
            //Add parameters
            foreach (KeyValuePair<string, object> pair in parameters)
            {
                // One SetParameter call per dictionary entry, so every key built in
                // GenerateParameters reaches the report.
                preparedReport.SetParameter(pair.Key, pair.Value);
            }
            //Add Source Data
            preparedReport.SetDataSource(ds);
            return preparedReport;

        }

        /// <summary>
        /// Convierte a un tipo de formato apropiado para el reporte 
        /// </summary>
        /// <param name="format">Formato del enumerado</param>
        public string GetFormat(ReportFormat format)
        {
            // Both PDF enum members map to the same PDF string; any member not listed, PNG and the
            // OpenXML forms excepted, throws with the member's name in the message.
            switch (format)
            {
                case ReportFormat.Word:
                    return "WORD";
                case ReportFormat.Excel:
                    return "Excel";
                case ReportFormat.PDF:
                case ReportFormat.Pdf:
                    return "PDF";
                case ReportFormat.PNG:
                    return "PNG";
                case ReportFormat.ExcelOpenXML:
                    return "EXCELOPENXML";
                case ReportFormat.WordOpenXML:
                    return "WORDOPENXML";
                default:
                    throw new Exception(String.Format("The report format '{0}' is not available.", format));
            }
        }

        //Private Fields
        static LoginInfo li = LoginInfo.CurrentLoginInfo;
        /// <summary>
        /// The defaults of -1 and es-MX are overwritten by the constructor, which always sets both
        /// fields.
        /// </summary>
        private Int32 IdShipmentTrafico = -1;
        private String culturaActual = "es-MX";

    }

}
