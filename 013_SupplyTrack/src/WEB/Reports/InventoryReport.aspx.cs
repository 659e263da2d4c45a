/*
 * Inventory report page whose static members give the report title, the .rdlc path, the allowed
 * output formats with image as the default, the data set and the report parameters. GetFieldValues
 * turns the year box, month list, part number box and raw-material radio button into a dictionary
 * with the keys Year, Month, NumberPart and IsExplode. Those are the keys GenerateDataSource and
 * GenerateParameters read. The static field li is set on each Page_Load and used by those static
 * methods for their BLL calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Tools;
using SupplyTrack.Controls;
namespace SupplyTrack.WEB.Reports
{
    public partial class InventoryReport : ReportPage
    {
        /// <summary>
        /// Static, so one value is shared by all requests in the application; each Page_Load
        /// overwrites it with the current login.
        /// </summary>
        private static SupplyTrack.Objects.LoginInfo li;
        
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Runs during init on every request, so the month list exists before posted selections
            // are applied to it.
            monthDatasource();
        }

        public static string GetReportTitle()
        {
            return "InventoryReport";
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            li = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
        }

        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/InventoryReport.rdlc";
        }

        public static SupplyTrack.Tools.ReportFormat[] GetAvailableFormats()
        {
            return new SupplyTrack.Tools.ReportFormat[] { 
                ReportFormat.PDF, 
                ReportFormat.EXCEL, 
                ReportFormat.XML_SINGLE_FILE,
                ReportFormat.IMAGE,
                ReportFormat.JSON
            };
        }

        public static SupplyTrack.Tools.ReportFormat GetDefaultFormat()
        {
            return ReportFormat.IMAGE;
        }

        public static System.Data.DataSet GenerateDataSource(Dictionary<string, object> fields)
        {
            BLL.InventoryReportBLL inventoryReport = new BLL.InventoryReportBLL(li);
            System.Data.DataSet dt = new System.Data.DataSet();
            Objects.InventoryReport o = new Objects.InventoryReport();
        
                // Year and Month arrive as ints; GetFieldValues gives 0 for an empty year box or
                // the blank month entry.
                o.Year = GetInt32(fields, "Year");
                o.Month = GetInt32(fields, "Month");
                // An empty part number is passed to the BLL as null rather than as an empty
                // string.
                o.NumeroParteCompania = GetString(fields, "NumberPart") == "" ? null : GetString(fields, "NumberPart");
                // The company comes from the current login, not from the fields dictionary.
                o.IdCompany = Objects.LoginInfo.CurrentLoginInfo.IdCompany;
                if(GetBoolean(fields,"IsExplode"))
                    o.IsExploded = true;
                else
                    o.IsExploded = false;

                dt = inventoryReport.generateInventoryReports(o);
                // The first returned table is given the name and namespace DataSet1, the same
                // naming MissingConversionsReport applies to its data.
                dt.Tables[0].TableName = "DataSet1";
                dt.Tables[0].Namespace = "DataSet1";
                // The returned set replaces dt, so the caller receives the set produced by
                // removeSpecialCharacters.
                dt= SupplyTrack.Tools.ReportTool.removeSpecialCharacters(dt);
            return dt;
        }

        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> fields)
        {

            Dictionary<string, object> par = new Dictionary<string, object>();
            par.Add("StorageLocation", Resources.SupplyTrack.StorageLocation);
            par.Add("NumeroParteCompania", Resources.SupplyTrack.MaterialNumber);
            par.Add("RutaImagen", MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.GetCurrentCompanyLogoURL());
            par.Add("Description", Resources.SupplyTrack.Description);
            par.Add("MaterialType", Resources.SupplyTrack.MaterialType);
            par.Add("Quantity", Resources.SupplyTrack.Quantity);
            par.Add("UnitOfMeasurement", Resources.SupplyTrack.UnitMeasure);
            // Besides year, month and company, this is the only value parameter; the others are
            // localized label texts taken from the resources.
            par.Add("IsExplode", Convert.ToBoolean(GetBoolean(fields, "IsExplode")));
            par.Add("Amount", Resources.SupplyTrack.Amount);
            par.Add("ExistsInML", Resources.SupplyTrack.MaterialExistsInML);
            par.Add("YearL", Resources.SupplyTrack.Year);
            par.Add("MonthL", Resources.SupplyTrack.Mes);
            par.Add("PhysicalInventoryReport", Resources.SupplyTrack.PhysicalInventoryReport);
            par.Add("CompanyL", Resources.SupplyTrack.Company);
            par.Add("YearF",GetInt32(fields, "Year"));
            // The month number is turned into the current culture's month name, so Month 3 shows
            // as the third month's name in the user's language.
            par.Add("MonthF",System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(GetInt32(fields, "Month")));
            SupplyTrack.BLL.EntidadBLL Entidad = new SupplyTrack.BLL.EntidadBLL(li);
            // The company name is taken from the first entity whose id equals li.IdCompany.
            SupplyTrack.Objects.Entidad ent = Entidad.SelectentityById(new SupplyTrack.Objects.EntidadFinder { IdEntidad = li.IdCompany }).FirstOrDefault();
            par.Add("CompanyF", ent.RazonSocial);
            par.Add("Consignment", Resources.SupplyTrack.Consignment);
            return par;
        }

        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            // Empty year text or the blank month item (key 0) become 0, and other values go
            // through Convert.ToInt32, which throws on non-numeric year text. IsExplode is true
            // only when rdRawMaterial is checked; rdFromSAP is not read.
            return new Dictionary<string, object>()
                {
                    {"Year",string.IsNullOrEmpty(txtYear.Text) && txtYear.Text == "" ? 0 : Convert.ToInt32(txtYear.Text)},
                    {"Month",string.IsNullOrEmpty(ddl_month.SelectedValue) && ddl_month.SelectedValue == "" ? 0 : Convert.ToInt32(ddl_month.SelectedValue)},
                    {"NumberPart",txtNumberPart.Text},
                    {"IsExplode",rdRawMaterial.Checked},
                };


        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearFields();
        }

        /// <summary>
        /// Has no body, so btnClear leaves every field as it is.
        /// </summary>
        public override void ClearFields()
        {
        }

        protected void monthDatasource()
        {

            Dictionary<int, string> months = new Dictionary<int, string>();
            // Key 0 with empty text gives an unselected choice that GetFieldValues turns into
            // Month 0; keys 1 to 12 map to the current culture's month names.
            months.Add(0, "");
            months.Add(1, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(1));
            months.Add(2, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(2));
            months.Add(3, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(3));
            months.Add(4, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(4));
            months.Add(5, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(5));
            months.Add(6, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(6));
            months.Add(7, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(7));
            months.Add(8, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(8));
            months.Add(9, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(9));
            months.Add(10, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(10));
            months.Add(11, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(11));
            months.Add(12, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(12));
            ddl_month.DataSource = months;
            // Binding a Dictionary yields KeyValuePair items, so Value is the text shown and Key
            // the number posted back.
            ddl_month.DataTextField = "Value";
            ddl_month.DataValueField = "Key";
            ddl_month.DataBind();
        }
    }
}
