/*
 * Builds an inventory movement report as a dataset and hands it, with localized labels, to a
 * report definition for rendering. Page_Load fills the company drop-down on first load.
 * GenerateDataSource reads the radio buttons, drop-down, date boxes and import-form list and runs
 * a stored procedure. GeneratePreparedReport then combines that dataset, the GenerateParameters
 * labels and the GetFormat string into a DefinitionPreparedReport. The two radio handlers only
 * enable or disable the drop-down, which decides whether GenerateDataSource filters by a chosen
 * company or by the logged-in company's RFC.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using Resources;
using SupplyTrack.BLL;
using SupplyTrack.Controls;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using Microsoft.ApplicationBlocks.Data;
using Brimelor.Shared.Reporting;
using System.Web;

namespace SupplyTrack.WEB.Controls
{
    /// <summary>
    /// This control is used to generate the reports that contains details related
    /// with parts and components of the Inventory
    /// </summary>
    public partial class ReporteMovimientosInventario : ReportControl
    {
        private static LoginInfo li;

        /// <summary>
        /// Loads the drop-down only on the first request, so a postback keeps the user's selection
        /// instead of rebinding the list.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            if (!IsPostBack)
            {
                EntidadBLL company = new EntidadBLL(new LoginInfo());
                EntidadFinder finderCompany = new EntidadFinder();
                IList<Entidad> ilstCompany = new List<Entidad>();
                List<Entidad> lst = new List<Entidad>();
                finderCompany.Login = li.Login;
                // Asks for the entities linked to the current user's login; these are the only
                // choices the company mode can offer.
                ilstCompany = company.SelectEntityByUser(finderCompany);
                foreach (Entidad item in ilstCompany)
                {
                    // Changes each entity's RazonSocial in place so the list shows number and name
                    // together, e.g. number 15 and name North become "15 / North"; the value field
                    // stays the entity id.
                    item.RazonSocial = item.NumeroEntidad + " / " + item.RazonSocial;
                    lst.Add(item);
                }
                ddlCompany.DataSource = lst;
                ddlCompany.DataTextField = "RazonSocial";
                ddlCompany.DataValueField = "identidad";
                ddlCompany.DataBind();
            }
        }

        #region Helpers properties

        /// <summary>
        /// Tells the ReportControl base which module the report belongs to.
        /// </summary>
        public override ReportModule Module { 
            get {
            return ReportModule.Aduana;
            }
        }

        public override string ReportTitle { 
            get {
            return Resources.SupplyTrack.ResultDischargeReport;
            } 
        }

        /// <summary>
        /// App-relative path of the report definition; GeneratePreparedReport maps it to a physical
        /// file with Server.MapPath.
        /// </summary>
        public override string ReportVirtualPath { 
            get {
                return "~/WEB/Reports/ReporteMovimientosInventario.rdlc";
            }
        }

        #endregion Helpers properties

        /// <summary>
        /// Resets the form to company mode with empty dates and the first import-form option; it
        /// does not call on_rdnBtnChangeC, so the drop-down's enabled state and CSS class stay as
        /// they were.
        /// </summary>
        public override void ClearFields()
        {
            dtpFechaInicio.Text = string.Empty;
            dtpFechaFin.Text = string.Empty;
            calInitialDate.SelectedDate = DateTime.MinValue;
            calendar10.SelectedDate = DateTime.MinValue;
            rdbImportForm.SelectedIndex = 0;
            rdbCompany.Checked = true;
        }

        /// <summary>
        /// Pairs each report parameter name with a localized resource string;
        /// GeneratePreparedReport passes every entry to SetParameter, so adding a label means
        /// adding a key here.
        /// </summary>
        public override IDictionary<string, object> GenerateParameters()
        {
            return new Dictionary<string, object>
            {
                {"title",               ReportTitle},
                {"IdRegistro",          Resources.SupplyTrack.IdRegistro},
                {"Compania",            Resources.SupplyTrack.Company},
                {"Patent",              Resources.SupplyTrack.Patent},
                {"CreatedBy",           Resources.SupplyTrack.Createdby},
                {"PedimentoImportacion",Resources.SupplyTrack.ImportForm},
                {"AduanaOrigen",        Resources.SupplyTrack.OriginalCustoms},
                {"SeccionOrigen",       Resources.SupplyTrack.SeccionOrigen},
                {"ClavePedimento",      Resources.SupplyTrack.ClaveDocumento},
                {"FechaEntrada",        Resources.SupplyTrack.DateEntry},
                {"FechaPago",           Resources.SupplyTrack.PaymentDate},
                {"FraccionArancelaria", Resources.SupplyTrack.FraccionArancelaria},
                {"NumeroParte",         Resources.SupplyTrack.NumberPart},
                {"NumeroFactura",       Resources.SupplyTrack.InvoiceNumber},
                {"NumeroProveedor",     Resources.SupplyTrack.SupplierNumber},
                {"NombreProveedor",     Resources.SupplyTrack.SupplierName},
                {"CantidadImportada",   Resources.SupplyTrack.CantidadImportada},
                {"UnidadMedidaTarifa",  Resources.SupplyTrack.UnidadMedidaTarifa},
                {"UnidadMedidaComercial",           Resources.SupplyTrack.UnidadMedidaComercial},
                {"PaisOrigen",          Resources.SupplyTrack.CountryOfOrigins},
                {"PaisVendedor",        Resources.SupplyTrack.SellerCountry},
                {"ValorFactura",        Resources.SupplyTrack.ValorFactura},
                {"ValorComercialDescargado",Resources.SupplyTrack.ValorComercialDescargado},
                {"Incrementables",      Resources.SupplyTrack.Incrementables},
                {"ValorAduana",         Resources.SupplyTrack.CustomsValue},
                {"ValorAduanaDescargado",Resources.SupplyTrack.ValorAduanaDescargado},
                {"ImpuestosPagados",    Resources.SupplyTrack.ImpuestosPagados},
                {"TipoDocumentoSalida", Resources.SupplyTrack.TipoDocumentoSalida},
                {"PatenteSalida",          Resources.SupplyTrack.PatenteSalida},
                {"AduanaSalida",           Resources.SupplyTrack.AduanaSalida},
                {"Seccion",                Resources.SupplyTrack.Section},
                {"NumeroParteSalida",   Resources.SupplyTrack.ModelNumber},
                {"DescripcionParteSalida",  Resources.SupplyTrack.ModelDescription},
                {"FacturaVenta",        Resources.SupplyTrack.Item_SaleInvoice},
                {"Comprador",           Resources.SupplyTrack.Purchaser},
                {"CantidadMercanciaExportada",Resources.SupplyTrack.CantidadMercanciaExportada},
                {"UnidadMedidaTarifaSalida",Resources.SupplyTrack.UnidadMedidaTarifaSalida},
                {"UnidadMedidaComercialSalida",Resources.SupplyTrack.UnidadMedidaComercialSalida},
                {"PrecioUnitario",      Resources.SupplyTrack.UnitPrice},
                {"Moneda",              Resources.SupplyTrack.Currency},
                {"FactorMoneda",        Resources.SupplyTrack.CurrencyFactor},
                {"TipoCambio",          Resources.SupplyTrack.ExchangeRate},
                {"ValorComercialSalida",Resources.SupplyTrack.ComercialValue},
                {"ValorUSD",            Resources.SupplyTrack.ValorDolares},
                {"FechaFactura",        Resources.SupplyTrack.InvoiceDate},
                {"FraccionArancelariaSalida", Resources.SupplyTrack.FraccionArancelariaSalida},
                {"DescripcionMercanciaImportada", Resources.SupplyTrack.DescripcionMercanciaImportada},
                {"PedimentoCTM",        Resources.SupplyTrack.TransferProof},
                {"Aduana",              Resources.SupplyTrack.Customs},
                {"FechaPresentacionExpedicion",Resources.SupplyTrack.FechaPresentacionExpedicion},
                {"TransferProofCode",Resources.SupplyTrack.TransferProofCode}
                
            };
        }

        /// <summary>
        /// Builds the dataset first, so an empty result throws before the report definition is
        /// touched.
        /// </summary>
        public override PreparedReport GeneratePreparedReport(ReportFormat format)
        {
            DataSet dsReport = GenerateDataSource();
            IDictionary<string, object> parameters = GenerateParameters();

            DefinitionPreparedReport report = new DefinitionPreparedReport(HttpContext.Current.Server.MapPath(ReportVirtualPath));
            // The enum is turned into the string the report object expects, e.g.
            // ReportFormat.ExcelOpenXML becomes "EXCELOPENXML".
            report.ReportFormat = GetFormat(format);
            report.ReportTitle = ReportTitle;

            foreach (KeyValuePair<string, object> item in parameters) 
              report.SetParameter(item.Key, item.Value);

            report.SetDataSource(dsReport);
            return report;
        }

        /// <summary>
        /// Maps each supported enum value to a format name, with Pdf and PDF both giving "PDF"; any
        /// other value throws, so a new format needs a case here.
        /// </summary>
        public  string GetFormat(ReportFormat format)
        {

            switch (format)
            {
                case ReportFormat.Word:
                    return "WORD"; 

                case ReportFormat.Excel:
                    return "Excel";

                case ReportFormat.Pdf:
                case ReportFormat.PDF:
                    return "PDF";
                case ReportFormat.PNG:
                    return "PNG";
                case ReportFormat.ExcelOpenXML:
                    return "EXCELOPENXML";
                case ReportFormat.WordOpenXML:
                    return "WORDOPENXML";
                default:
                    throw new Exception(string.Format("The report format '{0}' is not available.", format));
            }
        }

        /// <summary>
        /// Chooses the filter from the radio buttons, runs the stored procedure and returns its
        /// result with the first table renamed; it throws when nothing comes back.
        /// </summary>
        public override DataSet GenerateDataSource()
        {               
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            Int32 IdCompanyReport = -1;
            String Rfc = null; 
            Int32 IdCompany = -1;

            // Company mode: the drop-down's entity id is both the report's company filter and the
            // company looked up below, and no RFC is sent.
            if (rdbCompany.Checked)
            {   
                IdCompanyReport = Convert.ToInt32(ddlCompany.SelectedValue);
                Rfc = null;
                IdCompany =  Convert.ToInt32(ddlCompany.SelectedValue);
            }
            else
            {
                // RFC mode: the logged-in user's own company is looked up, and its RFC becomes the
                // filter while @CompanyReport is sent as -1.
                li = LoginInfo.CurrentLoginInfo;
                EntidadFinder EntidadFinder = new EntidadFinder();
                EntidadFinder.IdEntidad = li.IdCompany;
                EntidadBLL EntidadBLL = new EntidadBLL(li);
                IList<Entidad> lsTempEntity = EntidadBLL.SelectentityById(EntidadFinder);
                // Indexing assumes the lookup returns at least one entity for li.IdCompany.
                Rfc = lsTempEntity[0].RFC;
                IdCompanyReport = -1;
                IdCompany = li.IdCompany;
                            
            }

            EntidadFinder ObjEntidadFinder = new EntidadFinder();
            ObjEntidadFinder.IdEntidad = IdCompany;
            EntidadBLL bllEntidad = new EntidadBLL(li);
            // Looks up the entity for whichever id the mode chose; like the earlier lookup, it
            // expects at least one match.
            IList<Entidad> lstEntidades = bllEntidad.SelectentityById(ObjEntidadFinder);
            String Company = lstEntidades[0].RazonSocial;
            String ReportBy = null;
          
            // The mode flag is sent to the procedure as "C" for company or "R" for RFC.
            if (rdbCompany.Checked)
            {
                ReportBy = "C";
            }
            else
            {
                ReportBy = "R";
            }

            
            string sqlQuery =  "EXEC [dbo].[ST_ReporteMovimientosInventario] @culture, @fechaInicial,"
                            + "	@fechaFinal, @CompanyReport, @rfcCompany, @ImportForm, @ReportBy"
                            ;
            DataSet dsReporte;
                // Name/value pairs for the seven procedure arguments; an empty date box makes
                // Convert.ToDateTime throw FormatException before the query runs.
                object[,] Parameters = new object[7, 2]
        {
          { "@culture", LoginInfo.CurrentLoginInfo.Culture }, 
          { "@fechaInicial", Convert.ToDateTime(dtpFechaInicio.Text) }, 
          { "@fechaFinal",  Convert.ToDateTime(dtpFechaFin.Text)},
          { "@CompanyReport", IdCompanyReport },
          { "@rfcCompany", Rfc },
          { "@ImportForm", rdbImportForm.SelectedValue },
          { "@ReportBy",ReportBy }
          
        };

            dsReporte = DataSetHelper.ExecuteDateSet(sqlQuery, Parameters);
            // An empty result becomes an exception with a localized message, so the caller gets no
            // report.
            if (DataSetHelper.IsEmpty(dsReporte))
            {
                throw new Exception(Resources.SupplyTrack.NoInformationToCreateTheReport);
            }

        // Only the first table is given the name and namespace DataSet1; any other tables keep
        // theirs.
        dsReporte.Tables[0].Namespace = "DataSet1";
        dsReporte.Tables[0].TableName = "DataSet1";
        return dsReporte;
        }

        #region "EventHandlers"

        /// <summary>
        /// Company mode: the drop-down can be changed and gets the white background class.
        /// </summary>
        protected void on_rdnBtnChangeC(object sender, EventArgs e)
        {
            ddlCompany.Enabled = true;
            ddlCompany.CssClass = "BackgroundWhite";

        }
        /// <summary>
        /// RFC mode: the drop-down is locked, since GenerateDataSource ignores it in this mode.
        /// </summary>
        protected void on_rdnBtnChangeR(object sender, EventArgs e)
        {
            ddlCompany.Enabled = false;
            ddlCompany.CssClass = "ComboObligatorio";
        }
        #endregion "EventHandlers"
    }
}
