/*
 * Builds a cargo-order report for the ReportControl framework. The constructor stores the order
 * id, culture, document kind and operation type, and loads the order once to get its transport
 * type. GeneratePreparedReport first calls GenerateDataSource, which runs ST_ReporteOrdenCarga and
 * rewrites barcode and bill-to/deliver-to values. It then calls GenerateParameters, which picks
 * resource labels by document kind, operation type and transport type. Both results feed a report
 * definition loaded from ReportVirtualPath, rendered in the format GetFormat names.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;

using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.UserControls
{
    public class ReporteOrdenCarga : ReportControl
    {
        private int IdOrdenCarga = -1;
        private string culturaActual = "es-MX";
        private string TipoArchivo = "";
        private string OperationType = "";
        private int TransportType = -1;
        /// <summary>
        /// A static initializer runs once per application domain, so every instance shares the
        /// login context captured when the class was first used, not the current request's context.
        /// </summary>
        private static LoginInfo li = LoginInfo.CurrentLoginInfo;

        /// <summary>
        /// The order is read only here, so TransportType reflects the order as it was at
        /// construction. GenerateParameters uses it to choose the carrier and plates labels.
        /// </summary>
        public ReporteOrdenCarga(int IdCO, string cultura, string Tipo, string OT)
        {
            CargoOrderBLL bll = new CargoOrderBLL(li);
            CargoOrder f = new CargoOrder();

            this.IdOrdenCarga = IdCO;
            this.culturaActual = cultura;
            this.TipoArchivo = Tipo;
            this.OperationType = OT;

            f = bll.SelectCargoOrderById(IdOrdenCarga);
            this.TransportType = Convert.ToInt32(f.IdShipmentTransportType);

        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        public override DataSet GenerateDataSource()
        {

            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter("@IdOrdenCarga", IdOrdenCarga);
            parameters[1] = new SqlParameter("@Culture", culturaActual);


            DataSet ds = new DataSet();
            ds = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ReporteOrdenCarga", parameters);


            // The procedure must return at least three tables. In result order they are named
            // header, details and totals.
            if (ds != null)
            {
                ds.Tables[0].TableName = "Cabecera";
                ds.Tables[1].TableName = "Detalles";
                ds.Tables[2].TableName = "Totales";

                string x;

                // Every column of every row in every table is scanned, so any table that has these
                // columns gets rewritten, not only the header.
                foreach (DataTable dt in ds.Tables)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        foreach (DataColumn dc in dt.Columns)
                        {
                            if (dc.ColumnName == "CodigoBarras")
                            {
                                // Using "as string" turns DBNull into null, and "?? \"\"" then
                                // hands Barcode39 an empty string. The original code in the cell
                                // is replaced by Barcode39's result.
                                x = dr["CodigoBarras"] as string;
                                dr[dc] = (Urls.Barcode39(x ?? ""));
                            }

                            if (dc.ColumnName == "CobrarA")
                            {
                                x = dr["CobrarA"] as string;
                                // "C" becomes the Company label and "A" the customs-broker label.
                                // Any other value, including null, is left unchanged.
                                switch (x)
                                {
                                    case "C": dr[dc] = Resources.SupplyTrack.Company; break;
                                    case "A": dr[dc] = Resources.SupplyTrack.CustomsBroker; break;
                                }
                            }

                            if (dc.ColumnName == "EntregarA")
                            {
                                x = dr["EntregarA"] as string;
                                switch (x)
                                {
                                    case "C": dr[dc] = Resources.SupplyTrack.Company; break;
                                    case "A": dr[dc] = Resources.SupplyTrack.CustomsBroker; break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // A null DataSet aborts report generation with the localized no-data message.
                throw new Exception(Resources.SupplyTrack.NoDataToGenerateReport);
            }

            return ds;

        }

        public override IDictionary<string, object> GenerateParameters()
        {
            Dictionary<string, object> Parameters = new Dictionary<string, object>();

            // Propiedades
            switch (this.TipoArchivo)
            {
                case "CO":
                    Parameters.Add("Titulo", Resources.SupplyTrack.CargoOrder.ToUpper());
                    Parameters.Add("FirmaCodigo", "False");
                    break;
                case "OR":
                    Parameters.Add("Titulo", Resources.SupplyTrack.OutputRelation.ToUpper());
                    Parameters.Add("FirmaCodigo", "True");
                    break;
                case "RM":
                    Parameters.Add("Titulo", Resources.SupplyTrack.Remission.ToUpper());
                    Parameters.Add("FirmaCodigo", "False");
                    break;
                default:
                    Parameters.Add("Titulo", "");
                    Parameters.Add("FirmaCodigo", "False");
                    break;
            }

            Parameters.Add("Pagina", Resources.SupplyTrack.Page);
            Parameters.Add("De", Resources.SupplyTrack.Of);
            Parameters.Add("NombreFirmante", Resources.SupplyTrack.SignatureName);
            Parameters.Add("Firma", Resources.SupplyTrack.Signature);
            Parameters.Add("Fecha", Resources.SupplyTrack.Date);
            Parameters.Add("Oficina", Resources.SupplyTrack.Office);
            Parameters.Add("Numero", Resources.SupplyTrack.Number);
            Parameters.Add("FechaSalida", Resources.SupplyTrack.CargoOrderOutDate);
            Parameters.Add("FechaActualizacion", Resources.SupplyTrack.DateLastUpdate);
            Parameters.Add("FechaCreacion", Resources.SupplyTrack.CreationDate);

            // Only an OperationType of exactly "1" labels the party as Customer; any other value,
            // including an empty string, uses Supplier.
            if (OperationType == "1")
                Parameters.Add("Cliente", Resources.SupplyTrack.Customer);
            else
                Parameters.Add("Cliente", Resources.SupplyTrack.Supplier);

            // The transport-type ranges do not overlap, so each key is added at most once and
            // Dictionary.Add never sees a duplicate. Values of 1 or below (including the -1
            // default) and 5–6 use vehicle plates, 2 uses ship, 3 uses airline and plane, and 4
            // uses tractor. Values above 6 add neither Transportista nor Placas.
            if (TransportType <= 1)
            {
                Parameters.Add("Transportista", Resources.SupplyTrack.CarrierLine);
                Parameters.Add("Placas", Resources.SupplyTrack.PlatesVehicle);
            }
            if (TransportType == 2)
            {
                Parameters.Add("Transportista", Resources.SupplyTrack.CarrierLine);
                Parameters.Add("Placas", Resources.SupplyTrack.Ship2);
            }
            if (TransportType == 3)
            {
                Parameters.Add("Transportista", Resources.SupplyTrack.Airline2);
                Parameters.Add("Placas", Resources.SupplyTrack.Plane);
            }
            if (TransportType == 4)
            {
                Parameters.Add("Transportista", Resources.SupplyTrack.CarrierLine);
                Parameters.Add("Placas", Resources.SupplyTrack.Tractor);
            }
            if (TransportType == 5 || TransportType == 6)
            {
                Parameters.Add("Transportista", Resources.SupplyTrack.CarrierLine);
                Parameters.Add("Placas", Resources.SupplyTrack.PlatesVehicle);
            }

            Parameters.Add("DestinoFinal", Resources.SupplyTrack.FinalDestinationMerch);
            Parameters.Add("NumeroGuia", Resources.SupplyTrack.CheckGuideNumber);
            Parameters.Add("PagadoHasta", Resources.SupplyTrack.FreightPaidTo);
            Parameters.Add("TipoFlete", Resources.SupplyTrack.FreightType);
            Parameters.Add("CostoFlete", Resources.SupplyTrack.FreightCost);
            Parameters.Add("MonedaFlete", Resources.SupplyTrack.Currency);
            Parameters.Add("CobrarA", Resources.SupplyTrack.BillTo);
            Parameters.Add("EntregarA", Resources.SupplyTrack.DeliverTo);
            Parameters.Add("NumeroEquipo", Resources.SupplyTrack.EquipmentNumber);
            Parameters.Add("Equipo", Resources.SupplyTrack.TipoDeEquipo);
            Parameters.Add("Operador", Resources.SupplyTrack.Operador);
            Parameters.Add("Sellos", Resources.SupplyTrack.Sealss);
            Parameters.Add("Transfer", Resources.SupplyTrack.Transfer);
            Parameters.Add("InstruccionesEntrega", Resources.SupplyTrack.DeliveryInstructions);
            Parameters.Add("Entrada", Resources.SupplyTrack.EntryNumber);
            Parameters.Add("Item", Resources.SupplyTrack.Item);
            Parameters.Add("Trafico", Resources.SupplyTrack.TrafficNumber);
            Parameters.Add("Bultos", Resources.SupplyTrack.Bulks);
            Parameters.Add("TipoEmpaque", Resources.SupplyTrack.PackageType);
            Parameters.Add("Almacen", Resources.SupplyTrack.StorehouseLocation);
            Parameters.Add("PesoKg", Resources.SupplyTrack.GrossWeightKg);
            Parameters.Add("PesoLb", Resources.SupplyTrack.GrossWeightLb);

            Parameters.Add("Totales", Resources.SupplyTrack.Totals.ToUpper());
            Parameters.Add("TotalEntradas", Resources.SupplyTrack.TotalEntryPort);

            Parameters.Add("ETA", Resources.SupplyTrack.ETA);
            Parameters.Add("PDADF", Resources.SupplyTrack.TypeTransport);
            Parameters.Add("BoxType", Resources.SupplyTrack.DryRefrigerated);
            Parameters.Add("Transbordo", Resources.SupplyTrack.Transhipment);
            Parameters.Add("TipoCarga", Resources.SupplyTrack.CargoType);
            Parameters.Add("CambioEquipo", Resources.SupplyTrack.TransbordoPregunta);

            return Parameters;
        }

        public override string ReportVirtualPath
        {
            get {
                string GeneratedFormat = "";
                // Both branches give the same path, so every document kind uses one report
                // definition.
                GeneratedFormat = (TipoArchivo == "C") ? "~/Reportes/ReportesOrdenCarga.rdlc" : "~/Reportes/ReportesOrdenCarga.rdlc";
                return GeneratedFormat;
            }
        }
        
        public override string ReportTitle
        {
            get
            {
                // Uses the same kinds as the Titulo parameter but without upper-casing; unknown
                // kinds give an empty title.
                switch (TipoArchivo)
                {
                    case "CO":
                        return Resources.SupplyTrack.CargoOrder;
                    case "OR":
                        return Resources.SupplyTrack.OutputRelation;
                    case "RM":
                        return Resources.SupplyTrack.Remission;
                    default:
                        return "";
                }
            }
        }

        public override void ClearFields()
        {
        }

        public override ReportFormat[] GetAvailableFormats()
        {
            // Only these three formats are offered, although GetFormat can map more.
            return new[] { ReportFormat.WORD, ReportFormat.PDF, ReportFormat.EXCEL };
        }

        public override ReportModule Module
        {
            get
            {
                return ReportModule.Reception;
            }
        }

        public override Brimelor.Shared.Reporting.PreparedReport GeneratePreparedReport(ReportFormat format)
        {
            // The data is built first, so a null DataSet throws before the definition file is
            // resolved. MapPath needs HttpContext.Current, so this works only during a request.
            DataSet data = GenerateDataSource();
            IDictionary<string, object> parameters = GenerateParameters();
            Brimelor.Shared.Reporting.DefinitionPreparedReport prepared = new Brimelor.Shared.Reporting.DefinitionPreparedReport(HttpContext.Current.Server.MapPath(ReportVirtualPath));
            prepared.ReportFormat = GetFormat(format);
            prepared.ReportTitle = ReportTitle;
            foreach (KeyValuePair<string, object> item in parameters)
            {
                prepared.SetParameter(item.Key, item.Value);
            }
            prepared.SetDataSource(data);
            return prepared;
        }

        /// <summary>
        /// Gets the report format according to the <paramref name="format"/> provided.
        /// </summary>
        public string GetFormat(ReportFormat format)
        {
            string reportFormat;

            // EXCEL maps to mixed-case "Excel" while the others are upper case, and both PDF enum
            // members map to "PDF". Any other member throws.
            switch (format)
            {
                case ReportFormat.WORD:
                    reportFormat = "WORD";
                    break;
                case ReportFormat.EXCEL:
                    reportFormat = "Excel";
                    break;
                case ReportFormat.PDF:
                case ReportFormat.Pdf:
                    reportFormat = "PDF";
                    break;
                case ReportFormat.PNG:
                    reportFormat = "PNG";
                    break;
                case ReportFormat.EXCELOPENXML:
                    reportFormat = "EXCELOPENXML";
                    break;
                case ReportFormat.WORDOPENXML:
                    reportFormat = "WORDOPENXML";
                    break;
                default:
                    throw new Exception(string.Format(
                        "The report format '{0}' is not available.", format.ToString()));
            }

            return reportFormat;
        }
    }
}
