/*
 * Builds a port-entry report from a stored procedure result and a set of localized labels.
 * GeneratePreparedReport calls GenerateDataSource to run the procedure with the current culture
 * and entry id. It then calls GenerateParameters for the label values and wraps both in a
 * DefinitionPreparedReport bound to the rdlc file. Before attaching the data, it rewrites the
 * Supplier column of the first table: a "various" label if the invoices in the second table belong
 * to more than one supplier, otherwise that supplier's company name from a location lookup.
 * GetFormat turns the chosen format enum into the name the prepared report expects.
 */
#region Directivas
using Brimelor.Shared.Reporting;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
#endregion

namespace SupplyTrack.WEB.Controls
{
    /// <summary>
    /// Report control for a single port entry, selected by the id passed to the constructor.
    /// </summary>
    public class ReportPortEntry : ReportControl
    {
        /// <summary>
        /// The only constructor always overwrites this value, so the -1 default is never used by an
        /// instance.
        /// </summary>
        private int IdPortEntry = -1;
        /// <summary>
        /// Static, so it is captured once when the type is initialized and then shared by every
        /// instance. The title, the invoice lookups and the location search use it, whereas
        /// GenerateDataSource reads LoginInfo.CurrentLoginInfo at call time.
        /// </summary>
        private static LoginInfo li = LoginInfo.CurrentLoginInfo;
        #region Constructor

        /// <summary>
        /// Generic constructor for this report
        /// </summary>
        /// <param name="IdPortEntry">Port entry Id</param>
        public ReportPortEntry(int IdPortEntry)
        {
            //Set the report id
            this.IdPortEntry = IdPortEntry;
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// Page Load event handler.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        #endregion
        #region Data Methods

        /// <summary>
        /// Returns the data source for the report.
        /// </summary>
        /// <returns>The report's data source</returns>
        public override System.Data.DataSet GenerateDataSource()
        {
            // Creating parameres
            List<SqlParameter> listParameters = new List<SqlParameter>();

            // Create parameter culture
            listParameters.Add(new SqlParameter("@culture", LoginInfo.CurrentLoginInfo.Culture));

            // Create parameter IdPortEntry
            listParameters.Add(new SqlParameter("@IdPortEntry", IdPortEntry));
            
            // Calling the stored procedure that returns the port entry data
            DataSet ds = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarDatosEntradaAlmacen", listParameters.ToArray());


            // Check if exist records on tables
            if (ds != null && ds.Tables[0].Rows.Count > 0 && ds.Tables[1].Rows.Count > 0)
            {
                // Set table names in one table is "DataSet1, DataSet2, DataSet3..."
                ds.Tables[0].TableName = "DataSet1";
                ds.Tables[0].Namespace = "DataSet1";
                // Only tables 0 and 1 are checked for rows, but tables 2 to 4 are renamed too, so
                // the procedure must return at least five result sets; those three may be empty.
                ds.Tables[1].TableName = "DataSet2";
                ds.Tables[1].Namespace = "DataSet2";
                ds.Tables[2].TableName = "DataSet3";
                ds.Tables[2].Namespace = "DataSet3";
                ds.Tables[3].TableName = "DataSet4";
                ds.Tables[3].Namespace = "DataSet4";
                ds.Tables[4].TableName = "DataSet5";
                ds.Tables[4].Namespace = "DataSet5";
            }
            else
            {
                // Reached when the data set is null or either of the first two tables has no rows.
                // The exception leaves GeneratePreparedReport before any report object is built.
                throw new Exception(Resources.SupplyTrack.NoDataToGenerateReport);
            }
            return ds;
        }

        /// <summary>
        /// Returns the report parameters
        /// </summary>
        public override IDictionary<string, object> GenerateParameters()
        {
            // Most values are localized labels read from the resources on each call. RecAndCaptBy
            // has every colon removed from its label. FechaImpresion appends the current server
            // time as dd/MM/yyyy HH:mm:ss. ZonaHoraria keeps the local time zone name up to and
            // including its first ')': for a name like "(UTC-06:00) Central Time" it yields
            // "(UTC-06:00)". If the name has no ')', IndexOf returns -1 and Substring(0, 0) gives
            // an empty string.
            return new Dictionary<string, object>
						{
                            /**Parametros de Titulo, Encabezado*/
                            { "Title", Resources.SupplyTrack.PortEntry },
                            { "Office", Resources.SupplyTrack.Office },
                            { "Supplier", Resources.SupplyTrack.Supplier },
                            { "ShipmentType", Resources.SupplyTrack.ShipmentType },
                            { "BoxType", Resources.SupplyTrack.BoxType },
                            { "RecAndCaptBy", Resources.SupplyTrack.RecAndCaptBy.Replace(":", "") },
                            { "GuideNumber", Resources.SupplyTrack.CheckGuideNumber},
                            { "ArrivalDate", Resources.SupplyTrack.ArrivalDateMerchandise },
                            { "EntryNumber", Resources.SupplyTrack.EntryNumber },
                            { "PrintingDate", Resources.SupplyTrack.PrintingDate },
                            {"FechaImpresion",Resources.SupplyTrack.PrintingDate + " " +string.Format("{0:dd/MM/yyyy HH:mm:ss}",DateTime.Now) },
                            { "CreatedDate",Resources.SupplyTrack.CreationDate },
                            { "DateLastUpdate", Resources.SupplyTrack.DateLastUpdate },
                            { "Customer", Resources.SupplyTrack.Customer },
                            { "CarrierForeign", Resources.SupplyTrack.CarrierForeign},
                            { "CargoType",Resources.SupplyTrack.CargoType},
                            { "EquipmentNumber",Resources.SupplyTrack.EquipmentNumber},
                            { "PurchaseOrder",Resources.SupplyTrack.PurchaseOrder},
                            { "Reference",Resources.SupplyTrack.Reference},
                            { "HazMat",Resources.SupplyTrack.Hazmat},
                            { "DamagedMat",Resources.SupplyTrack.DamagedMat},
                            { "HazMatComments", Resources.SupplyTrack.CommentsHazMat},

                            /**Parametros del Grid de Detalles*/
                            { "Item",Resources.SupplyTrack.Item},
                            { "PackageType",Resources.SupplyTrack.PackageType},
                            { "Quantity",Resources.SupplyTrack.Quantity},
                            { "WeightKg",Resources.SupplyTrack.GrossWeightKg},
                            { "WeightLb",Resources.SupplyTrack.GrossWeightLb},
                            { "Brands",Resources.SupplyTrack.Marcas},
                            { "StorehouseLocation",Resources.SupplyTrack.StorehouseLocation},
                            { "Shipment",Resources.SupplyTrack.Trafico},
                            
                            /**Parametros X de Y*/
                            {"page",Resources.SupplyTrack.Page},
                            {"of",Resources.SupplyTrack.Of},

                            /**Parametros de Comentarios de Daños y Discrepancias*/
                            { "DamagedMatComments",Resources.SupplyTrack.CommentsDamMat},
                            { "DiscrepanciaMaterial",Resources.SupplyTrack.MaterialQtyDiscr},
                            { "TrackingNumber",Resources.SupplyTrack.TrackingNumber2},
                            { "OperationType",Resources.SupplyTrack.OperationType},
                            { "BLHouse",Resources.SupplyTrack.BLGuiaHouse},
                            { "BLMaster",Resources.SupplyTrack.BLGuiaMaster},
                            { "MerchandiseDesc",Resources.SupplyTrack.MerchandiseDescription},

                            {"ArrivalDateDocuments",Resources.SupplyTrack.ArrivalDateDocuments},
                            {"ReceivedPackingList",Resources.SupplyTrack.ReceivedPackingList},
                            {"ReceivedInvoice",Resources.SupplyTrack.ReceivedInvoice},
                            {"ReceivedOrder",Resources.SupplyTrack.ReceivedOrder},
                            {"ReceivedTLC",Resources.SupplyTrack.ReceivedTLC},
                            {"ReceivedCertificateA",Resources.SupplyTrack.ReceivedCertificateAnalysis},
                            {"ReceivedAnnex3",Resources.SupplyTrack.ReceivedAnnex3},
                            {"ReceivedExchangeLetter",Resources.SupplyTrack.ReceivedExchangeLetter},
                            {"ReceivedSafety",Resources.SupplyTrack.ReceivedSafetyDataSheet},
                            {"ReceivedOther",Resources.SupplyTrack.Received},
                            {"Comments",Resources.SupplyTrack.Comments},
                            {"ItemsDetail",Resources.SupplyTrack.ItemsDetail},
                            {"InvoiceNmber",Resources.SupplyTrack.InvoiceNumber},
                            {"EquipmentType",Resources.SupplyTrack.EquipmentType},
                            {"OrderNumber",Resources.SupplyTrack.OrderNumber},
                            {"DryRefrigerated",Resources.SupplyTrack.DryRefrigerated},
                            {"ZonaHoraria",TimeZoneInfo.Local.DisplayName.Substring(0,TimeZoneInfo.Local.DisplayName.IndexOf(')') +1 )},
                            {"Totals",Resources.SupplyTrack.Totals}
						};


        }
        /// <summary>
        /// Specifies the report full virtual path
        /// </summary>
        public override string ReportVirtualPath
        {
            get
            {
                // App-relative path; GeneratePreparedReport turns it into a physical file path
                // with Server.MapPath.
                return "~/WEB/Reports/ReportPortEntry.rdlc";
            }
        }
        /// <summary>
        /// Returns the Report title for a culture
        /// </summary>
        public override string ReportTitle
        {
            get
            {
                // The comparison is exact and case-sensitive, so any culture other than these two
                // gives an empty title.
                if (li.Culture == "en-US")
                {
                    return "Port Entry Report";
                }
                else if (li.Culture == "es-MX")
                {
                    return "Reporte Entrada a Puerto";
                }
                else
                    return "";
            }
        }
        /// <summary>
        /// Clears the report controls.
        /// </summary>
        public override void ClearFields()
        {
        }
        /// <summary>
        /// Returns the available report formats for this report/control.
        /// </summary>
        public override ReportFormat[] GetAvailableFormats()
        {
            //Return the supported formats for this report
            return new ReportFormat[] { ReportFormat.WORD, ReportFormat.PDF, ReportFormat.Excel };
        }
        /// <summary>
        /// Returns the module this report belongs to
        /// </summary>
        public override ReportModule Module
        {
            get
            {
                // Groups this report under the Almacen module.
                return ReportModule.Almacen;
            }
        }
        #endregion
        /// <summary>
        /// Generates, returns, the pre-built report based
        /// on the selected user's options.
        /// </summary>
        /// <returns>A PreparedReport object</returns>
        public override Brimelor.Shared.Reporting.PreparedReport GeneratePreparedReport(ReportFormat format)
        {
            // The data source is built first, so an empty result throws before any parameters or
            // report object are created.
            DataSet ds = GenerateDataSource();
            IDictionary<string, object> parameters = GenerateParameters();
            // Relies on HttpContext.Current, so this method has to run inside a web request.
            DefinitionPreparedReport ret = new DefinitionPreparedReport(HttpContext.Current.Server.MapPath(this.ReportVirtualPath));

            // GetFormat throws for any format it does not map, which stops the report here.
            ret.ReportFormat = GetFormat(format);
            ret.ReportTitle = this.ReportTitle;
            foreach (var pair in parameters)
            {
                // Every label from GenerateParameters is passed to the report under its own key.
                ret.SetParameter(pair.Key, pair.Value);

            }

            // Collects distinct supplier ids as a space-terminated list, for example "12 7 ".
            string idProveedor = string.Empty;
            // Each invoice row in the second table is looked up by its full NumeroFactura text,
            // with a new FacturaBLL for each row.
            foreach (DataRow row in ds.Tables[1].Rows)
            {
                string numerofactura = row["NumeroFactura"].ToString();
                FacturaBLL facBLL = new FacturaBLL(li);
                Factura fac = facBLL.SelectFacturaNumerofactura(numerofactura);
                // Padding both sides with spaces matches whole ids only. With "12 7 " collected,
                // id 2 checks " 2 " against " 12 7 " and is added, while id 12 finds " 12 " and is
                // skipped.
                if (!(" " + idProveedor).Contains(" " + fac.IdProveedor.ToString() + " "))
                    idProveedor = idProveedor + fac.IdProveedor.ToString() + " ";
            }
            // "12 " splits into ["12", ""], which is two parts, and "12 7 " splits into three
            // parts. More than two parts therefore means at least two distinct suppliers.
            if (idProveedor.Split(' ').Count() > 2)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // Every header row shows the localized "various" label instead of a single
                    // supplier.
                    row["Supplier"] = Resources.SupplyTrack.Various;
                }
            }
            else
            {
                // In the single-supplier branch, the invoices are scanned again to find one
                // invoice id to read the supplier's location from.
                int idFactura = 0;
                string proveedor = string.Empty;
                FacturaBLL facBLL = new FacturaBLL(li);
                foreach (DataRow row in ds.Tables[1].Rows)
                {
                    string numfactura = row["NumeroFactura"].ToString();
                    // Unlike the first pass, only the text before the first space of NumeroFactura
                    // is used as the invoice number.
                    string[] num = numfactura.Split(' ');
                    Factura fac = facBLL.SelectFacturaNumerofactura(num[0]);
                    // A plain substring test with no separators; idFactura keeps the invoice on
                    // which a supplier id not yet contained in proveedor was first seen.
                    if (!proveedor.Contains(fac.IdProveedor.ToString()))
                    {
                        proveedor += fac.IdProveedor.ToString();
                        idFactura = fac.IdFactura;
                    }
                }
                string connectionString = ApplicationSettings.ConnectionString;
                FacturaBLL fBLL = new FacturaBLL(li);
                Factura f = new Factura();
                // Reloads that invoice by id to get its supplier location id and supplier id.
                f = fBLL.SelectfacturaById(idFactura);
                DataTable dtUbicacionProveedor = new DataTable();
                // Searches locations for the current company, the invoice's supplier location and
                // the supplier, with an empty string as the fourth argument, in the login culture,
                // and keeps the first result table.
                dtUbicacionProveedor = clsUbicacion.BuscarUbicaciones(connectionString, LoginInfo.CurrentLoginInfo.IdCompany, f.IdUbicacionProveedor, "", f.IdProveedor, li.Culture).Tables[0];
                foreach (DataRow Dt in ds.Tables[0].Rows)
                {
                    // Rows[0] is read unconditionally, so the search must return at least one row
                    // or an exception is thrown. Its RazonSocial is copied into every header row.
                    Dt["Supplier"] = dtUbicacionProveedor.Rows[0]["RazonSocial"].ToString();
                }
            }

            // The data set is attached only after the Supplier rewrite, so the report shows the
            // rewritten values.
            ret.SetDataSource(ds);
            return ret;

        }
        #region MethodsReportFormat
        /// <summary>
        /// Returns the format name for a ReportFormat
        /// </summary>
        /// <param name="format">The report format</param>
        /// <returns>The format name</returns>
        public string GetFormat(ReportFormat format)
        {
            string ret;

            // Maps each enum member to the format name the prepared report uses.
            switch (format)
            {
                case ReportFormat.WORD:

                    ret = "WORD";
                    break;

                case ReportFormat.Excel:

                    ret = "Excel";
                    break;
                case ReportFormat.PDF:
                // PDF and Pdf are two enum members that produce the same name.
                case ReportFormat.Pdf:

                    ret = "PDF";
                    break;
                case ReportFormat.PNG:

                    ret = "PNG";
                    break;
                case ReportFormat.EXCELOPENXML:

                    ret = "EXCELOPENXML";
                    break;
                case ReportFormat.WORDOPENXML:

                    ret = "WORDOPENXML";
                    break;

                default:
                    // Any unmapped value fails with a message naming the format.
                    // GetAvailableFormats offers only WORD, PDF and Excel, but PNG and the two
                    // OpenXML formats are also mapped here.
                    throw new Exception(String.Format("The report format '{0}' is not available.", format));
            }

            return ret;
        }
    }
    #endregion
}
