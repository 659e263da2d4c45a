/*
 * Annual report page that collects a company choice and a date range. Its static methods give the
 * report's title, RDLC path, formats, data and label parameters. Page_Load checks the role on the
 * first request and fills ddlCompany with the entities of the current login. GetFieldValues turns
 * the radio choice and dates into a dictionary whose keys (IdCompany, IdCompanyReport, RFCCompany,
 * FechaInicial, FechaFinal) are the ones GenerateDataSource and GenerateParameters read, so
 * renaming a key in one place requires renaming it in the others. GenerateDataSource runs one
 * stored procedure and names its result sets by position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using SupplyTrack.BLL;
using SupplyTrack.Controls;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using EntidadResource = Resources.SupplyTrack;

namespace SupplyTrack.WEB.Reports
{
    public class AnualReport : ReportPage
    {
        protected SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;
        protected System.Web.UI.WebControls.RadioButton rdbCompany;
        protected System.Web.UI.WebControls.DropDownList ddlCompany;
        protected System.Web.UI.WebControls.RadioButton rdbRFC;       
        protected System.Web.UI.WebControls.TextBox txtFromStatusDate;
        protected DrameTec.Calendar2.Calendar calFromStatusInvoice;
        protected AjaxControlToolkit.MaskedEditExtender meeFromStatusDate;
        protected AjaxControlToolkit.MaskedEditValidator mevFromStatusDate;
        protected System.Web.UI.WebControls.TextBox txtToStatusDate;
        protected DrameTec.Calendar2.Calendar calStatusInvoice;
        protected AjaxControlToolkit.MaskedEditExtender meeToStatusDate;
        protected AjaxControlToolkit.MaskedEditValidator mevToStatusDate;
        /// <summary>
        /// Being static, this field is shared by every request in the application domain and holds
        /// whichever login was assigned last.
        /// </summary>
        private static LoginInfo li;

        protected System.Resources.ResourceManager LocRM;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Refreshed on every load, including postbacks, before anything reads it.
            li = LoginInfo.CurrentLoginInfo;
            if (!IsPostBack)
            {
                // The role is checked only on the first request; postbacks skip this check.
                if (!(new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1589")))
                    Response.Redirect("~/Formas/noacceso.aspx");

                // The lookup runs with a new, empty LoginInfo; the current login is passed only
                // through finder.Login.
                EntidadBLL ing = new EntidadBLL(new LoginInfo());
                EntidadFinder finder = new EntidadFinder();
                IList<Entidad> lista = new List<Entidad>();
                List<Entidad> lista1 = new List<Entidad>();

                finder.Login = li.Login;
                lista = ing.SelectEntityByUser(finder);
                
                // The returned objects are changed in place so the dropdown text reads "number /
                // name". For example, NumeroEntidad 15 and RazonSocial "Example" show as "15 /
                // Example".
                foreach( Entidad get in lista ) {
                    get.RazonSocial = get.NumeroEntidad + " / " + get.RazonSocial;
                    lista1.Add(get);
                }

                ddlCompany.DataSource = lista1;
                ddlCompany.DataTextField = "RazonSocial";
                ddlCompany.DataValueField = "identidad";
                ddlCompany.DataBind();                
            }
        }

        /// <summary>
        /// Company mode: the dropdown is enabled and its selection drives the report in
        /// GetFieldValues.
        /// </summary>
        protected void on_rdnBtnChangeC(object sender, EventArgs e)
        {
            ddlCompany.Enabled = true;
            ddlCompany.CssClass = "BackgroundWhite";
        }
     
        /// <summary>
        /// RFC mode: the dropdown is disabled because GetFieldValues then uses the logged-in
        /// company's RFC instead.
        /// </summary>
        protected void on_rdnBtnChangeR(object sender, EventArgs e)
        {
            ddlCompany.Enabled = false;
            ddlCompany.CssClass = "ComboObligatorio";
        }                
             
        public static string GetReportTitle()
        {
            return "Anual Report";
        }

        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/AnualReport.rdlc";
        }

        public static ReportFormat[] GetAvailableFormats()
        {
            // default(ReportFormat) is the enum's zero value, listed second after Pdf.
            return new ReportFormat[] { ReportFormat.Pdf, default(ReportFormat), ReportFormat.XLS, ReportFormat.DOC, ReportFormat.HTML, ReportFormat.XML };
        }

        public static ReportFormat GetDefaultFormat()
        {
            // The default is DOC even though Pdf is listed first.
            return ReportFormat.DOC;
        }

        public static DataSet GenerateDataSource(Dictionary<string,object> fields)
        {
            
                     
            List<SqlParameter> parameters = new List<SqlParameter>();
            DateTime fromInvoiceDate = Convert.ToDateTime(fields["FechaInicial"].ToString());        

            // In company mode this is the dropdown id; in RFC mode it is the login's company, as
            // set by GetFieldValues.
            parameters.Add(new SqlParameter("@IdCompanySession", fields["IdCompany"]));
            // -1 in RFC mode and the dropdown id in company mode. Together with @RFC, which is
            // null in company mode, it tells the procedure which mode was chosen.
            parameters.Add(new SqlParameter("@IdCompany", fields["IdCompanyReport"]));
            parameters.Add(new SqlParameter("@RFC", fields["RFCCompany"]));
            // The dates go through ToString and back through Convert.ToDateTime, so they are
            // parsed with the current culture.
            parameters.Add(new SqlParameter("@FechaInicial", Convert.ToDateTime(fields["FechaInicial"].ToString())));
            parameters.Add(new SqlParameter("@FechaFinal", Convert.ToDateTime(fields["FechaFinal"].ToString())));
            
            // The procedure must return at least 24 result sets, or the indexing below throws.
            DataSet ds = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "GT_AnualReport", parameters.ToArray());
            // Each result set is renamed by position to DataSet1 through DataSet24 (Tables[0]
            // becomes DataSet1 and Tables[23] becomes DataSet24). The order in which the procedure
            // returns its sets therefore decides which name each set gets.
            ds.Tables[0].TableName = "DataSet1";
	        ds.Tables[0].Namespace = "DataSet1";
	        ds.Tables[1].TableName = "DataSet2";
	        ds.Tables[1].Namespace = "DataSet2";
	        ds.Tables[2].TableName = "DataSet3";
	        ds.Tables[2].Namespace = "DataSet3";
	        ds.Tables[3].TableName = "DataSet4";
	        ds.Tables[3].Namespace = "DataSet4";
	        ds.Tables[4].TableName = "DataSet5";
	        ds.Tables[4].Namespace = "DataSet5";
	        ds.Tables[5].TableName = "DataSet6";
	        ds.Tables[5].Namespace = "DataSet6";
	        ds.Tables[6].TableName = "DataSet7";
	        ds.Tables[6].Namespace = "DataSet7";
	        ds.Tables[7].TableName = "DataSet8";
	        ds.Tables[7].Namespace = "DataSet8";
	        ds.Tables[8].TableName = "DataSet9";
	        ds.Tables[8].Namespace = "DataSet9";
	        ds.Tables[9].TableName = "DataSet10";
	        ds.Tables[9].Namespace = "DataSet10";
	        ds.Tables[10].TableName = "DataSet11";
	        ds.Tables[10].Namespace = "DataSet11";
	        ds.Tables[11].TableName = "DataSet12";
	        ds.Tables[11].Namespace = "DataSet12";
	        ds.Tables[12].TableName = "DataSet13";
	        ds.Tables[12].Namespace = "DataSet13";
	        ds.Tables[13].TableName = "DataSet14";
	        ds.Tables[13].Namespace = "DataSet14";
	        ds.Tables[14].TableName = "DataSet15";
	        ds.Tables[14].Namespace = "DataSet15";
	        ds.Tables[15].TableName = "DataSet16";
	        ds.Tables[15].Namespace = "DataSet16";
	        ds.Tables[16].TableName = "DataSet17";
	        ds.Tables[16].Namespace = "DataSet17";
	        ds.Tables[17].TableName = "DataSet18";
	        ds.Tables[17].Namespace = "DataSet18";
	        ds.Tables[18].TableName = "DataSet19";
	        ds.Tables[18].Namespace = "DataSet19";
	        ds.Tables[19].TableName = "DataSet20";
	        ds.Tables[19].Namespace = "DataSet20";
	        ds.Tables[20].TableName = "DataSet21";
	        ds.Tables[20].Namespace = "DataSet21";
	        ds.Tables[21].TableName = "DataSet22";
            ds.Tables[21].Namespace = "DataSet22";
            ds.Tables[22].TableName = "DataSet23";
            ds.Tables[22].Namespace = "DataSet23";
            ds.Tables[23].TableName = "DataSet24";
            ds.Tables[23].Namespace = "DataSet24";
            return ds;
        }

        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> fields)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // "/" in a custom format is the culture's date separator, so 5 March 2024 becomes
            // "03/05/2024" under en-US but "03.05.2024" under de-DE.
            DateTime tmpDateI = Convert.ToDateTime(fields["FechaInicial"]);
            String newDateI = string.Format("{0:MM/dd/yyyy}", tmpDateI);

            DateTime tmpDateF = Convert.ToDateTime(fields["FechaFinal"]);
            String newDateF = string.Format("{0:MM/dd/yyyy}", tmpDateF);           

            // The IdCompany parameter holds the Company label text, the same value as the Company
            // entry below, not a company id.
            parameters.Add("IdCompany", EntidadResource.Company);
            parameters.Add("FechaInicial", newDateI);
            parameters.Add("FechaFinal", newDateF);
            // The remaining entries are localized label texts keyed by report parameter name. Some
            // keys differ from their resource names, such as Pediment from ImportExportForm.
            // Dictionary.Add throws on a repeated key, so each key may appear only once.
            parameters.Add("AnualReportForeign", EntidadResource.AnualReportForeign);
            parameters.Add("GeneralData", EntidadResource.GeneralData);
            parameters.Add("Company", EntidadResource.Company);
            parameters.Add("OrderSupplierTaxID", EntidadResource.OrderSupplierTaxID);
            parameters.Add("RecipientAddress", EntidadResource.RecipientAddress);
            parameters.Add("CP", EntidadResource.CP);
            parameters.Add("Country", EntidadResource.Country);
            parameters.Add("State", EntidadResource.State);
            parameters.Add("Telephone", EntidadResource.Telephone);
            parameters.Add("Fax", EntidadResource.Fax);
            parameters.Add("Profile", EntidadResource.Profile);
            parameters.Add("BalanzaComercial", EntidadResource.BalanzaComercial);
            parameters.Add("TotalComercial", EntidadResource.TotalComercial);
            parameters.Add("Patent", EntidadResource.Patent);
            parameters.Add("Pediment", EntidadResource.ImportExportForm);
            parameters.Add("Customs", EntidadResource.Customs);
            parameters.Add("Section", EntidadResource.Section);
            parameters.Add("Clave", EntidadResource.Clave);
            parameters.Add("Annex", EntidadResource.Annex);
            parameters.Add("ComercialValue", EntidadResource.ValorComercialMXN);
            parameters.Add("ValueDollars", EntidadResource.ValorComercialUSD);
            parameters.Add("ValueCustoms", EntidadResource.ValueCustomsMXN);
            parameters.Add("Invoice", EntidadResource.Invoice);
            parameters.Add("InvoiceDate", EntidadResource.InvoiceDate);
            parameters.Add("ImpDirAnn1", EntidadResource.ImportacionesDirectasAnexo1);
            parameters.Add("ImpIndAnn1", EntidadResource.ImportacionesIndirectasAnexo1);
            parameters.Add("TotalImportacionesTemporales", EntidadResource.TotalImportacionesTemporales);
            parameters.Add("BalanzaComercialTV", EntidadResource.BalanzaComercialTV);
            parameters.Add("BalanzaComercialTE", EntidadResource.BalanzaComercialTE);
            parameters.Add("PartNumber", EntidadResource.PartNumber);
            parameters.Add("PartDescription2", EntidadResource.PartDescription2);
            parameters.Add("RateDescription", EntidadResource.RateDescription);
            parameters.Add("CustomsValueUSD", EntidadResource.CustomsValueUSD);
            parameters.Add("ValoresMilesPesos", EntidadResource.ValoresMilesPesos);
            parameters.Add("ValoresMilesDolares", EntidadResource.ValoresMilesDolares);
            parameters.Add("ToDate", EntidadResource.ToDate);
            parameters.Add("FromDate", EntidadResource.FromDate);
            parameters.Add("PeriodOfReport", EntidadResource.PeriodOfReport);
            parameters.Add("TotalImportaciones", EntidadResource.TotalImportaciones);
            parameters.Add("Saldo", EntidadResource.Saldo);
            parameters.Add("PorcentajeExportacion", EntidadResource.PorcentajeExportacion);
            parameters.Add("RelationProducedGoods", EntidadResource.RelationProducedGoods);
            parameters.Add("ProducedGoods", EntidadResource.ProducedGoods);
            parameters.Add("FraccionHTS", EntidadResource.FraccionHTS);
            parameters.Add("KeyUMT", EntidadResource.KeyUMT);
            parameters.Add("TotalGoods", EntidadResource.TotalGoods);
            parameters.Add("DomesticSales", EntidadResource.DomesticSales);
            parameters.Add("Export", EntidadResource.Export);
            parameters.Add("TotalSales", EntidadResource.TotalSales);
            parameters.Add("TotalExport", EntidadResource.TotalExport);
            parameters.Add("UnitOfMeasure", EntidadResource.UnitOfMeasure);            
            parameters.Add("ImportacionesTemporalesAF", EntidadResource.ImportacionesTemporalesAF);
            parameters.Add("ImportacionesTempRawMaterial", EntidadResource.ImportacionesTempRawMaterial);
            parameters.Add("ImportacionesDefinitivasAF", EntidadResource.ImportacionesDefinitivasAF);
            parameters.Add("ImportacionesDefRawMaterial", EntidadResource.ImportacionesDefRawMaterial);
            parameters.Add("CambioRegimenAF", EntidadResource.CambioRegimenAF);
            parameters.Add("ValueCustomsUSD", EntidadResource.ValueCustomsUSD);
            parameters.Add("CambioRegimenRawMaterial", EntidadResource.CambioRegimenRawMaterial);
            parameters.Add("Sector", EntidadResource.Sector);
            
            

            return parameters;
        }

        public override void ClearFields()
        {
            // Only the dates and the error text are reset; the radio choice and company selection
            // are kept.
            txtFromStatusDate.Text = string.Empty;
            txtToStatusDate.Text = string.Empty;
            AbstractReport1.ErrorMessage = string.Empty;
        }

        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();            

            int IdCompanyReport = -1;
            string rfc = null;
            int IdCompany = 0;

            // Company mode uses the dropdown id for both the session and the report company and
            // sends no RFC.
            if (rdbCompany.Checked)
            {
                // An empty dropdown gives an empty SelectedValue, which Convert.ToInt32 rejects
                // with FormatException.
                IdCompanyReport = Convert.ToInt32(ddlCompany.SelectedValue);
                rfc = null;
                IdCompany = Convert.ToInt32(ddlCompany.SelectedValue);
            }
            else
            {
                // RFC mode looks up the logged-in company, takes the RFC of the first entity
                // returned and sets the report company to -1. It expects at least one entity to be
                // returned.
                li = LoginInfo.CurrentLoginInfo;
                EntidadFinder finder = new EntidadFinder();
                finder.IdEntidad = li.IdCompany;
                EntidadBLL manager = new EntidadBLL(li);
                IList<Entidad> entity = manager.SelectentityById(finder);
                rfc = entity[0].RFC;
                IdCompanyReport = -1;
                IdCompany = li.IdCompany;
            }

                            
            parameters.Add("IdCompany", IdCompany);
            // Both dates are parsed with the current culture; empty text throws FormatException.
            parameters.Add("FechaInicial", Convert.ToDateTime(txtFromStatusDate.Text));
            parameters.Add("FechaFinal", Convert.ToDateTime(txtToStatusDate.Text));
            parameters.Add("IdCompanyReport", IdCompanyReport);
            parameters.Add("RFCCompany", rfc);



            return parameters;
        }        
    }
}
