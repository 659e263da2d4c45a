/*
 * Material report page. Page_Load stores the current login in a static field. GetFieldValues turns
 * the type drop-down into a field dictionary, and the static methods turn those fields into the
 * RDLC report's data set and captions. The chosen type travels as a code (P, M or null) into the
 * ST_SelectMaterial stored procedure and as a translated label into the Type report parameter.
 * GenerateParameters reads the static li, so Page_Load must have run before it.
 */
using MELTEMEX.SupplyTrack.Clases;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL;
using SupplyTrack.Controls;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Controls;

namespace SupplyTrack.WEB.Reports
{
    /// <summary>
    /// Description for MaterialReport.
    /// </summary>
    public class MaterialReport : ReportPage
    {
        protected AbstractReport AbstractReport1;
        protected System.Web.UI.WebControls.DropDownList ddl_type;
        /// <summary>
        /// Static, so one value is shared by all instances of the page. Page_Load assigns it, and
        /// GetFieldValues and the static GenerateParameters read it.
        /// </summary>
        private static LoginInfo li;
        protected System.Resources.ResourceManager LocRM;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        public static string GetReportTitle()
        {
            return Resources.SupplyTrack.MaterialReport;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Put user code to initialize the page here
            li = LoginInfo.CurrentLoginInfo;
        }

        /// <summary>
        /// Report definition that receives the data set and parameters built below.
        /// </summary>
        public static string GetReportVirtualPath()
        { return @"~/WEB/Reports/MaterialReport.rdlc"; }

        public static ReportFormat[] GetAvailableFormats()
        {
            return new ReportFormat[] {
                                          ReportFormat.ExcelOpenXml,
                                          ReportFormat.Pdf,
                                          ReportFormat.Excel,
                                          ReportFormat.Word,
                                          ReportFormat.Csv,
                                          ReportFormat.Screen
                                      };
        }

        public static ReportFormat GetDefaultFormat()
        {
            // Excel is the default and is also one of the available formats listed above.
            return ReportFormat.Excel;
        }

        public static System.Data.DataSet GenerateDataSource(System.Collections.Generic.Dictionary<string, object> fields)
        {

            List<SqlParameter> parameters = new List<SqlParameter>();
            // Company and culture come straight from the current login, not from the idCompany and
            // culture entries that GetFieldValues puts into fields.
            parameters.Add(new SqlParameter("@idCompany", LoginInfo.CurrentLoginInfo.IdCompany));
            parameters.Add(new SqlParameter("@culture", LoginInfo.CurrentLoginInfo.Culture));
            // Screen is true only when the chosen format was ReportFormat.Screen.
            parameters.Add(new SqlParameter("@Screen", GetBoolean(fields, "Screen")));
            parameters.Add(new SqlParameter("@Type", GetString(fields, "Type")));

            DataSet result = Tools.DataSetHelper.ExecuteDataset(Tools.ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_SelectMaterial", parameters.ToArray());
            // An empty result stops generation with an exception carrying the localized
            // no-information message, instead of producing an empty report.
            if (Tools.DataSetHelper.IsEmpty(result))
            {
                throw new Exception(Resources.SupplyTrack.NoInformationToCreateTheReport);
            }

            // The first table gets the fixed name DataSet1 for both Namespace and TableName,
            // whatever name the procedure returned.
            result.Tables[0].Namespace = "DataSet1";
            result.Tables[0].TableName = "DataSet1";

            // Special characters are removed only after the table has been renamed, and the
            // returned set replaces the original.
            result = Tools.ReportTool.removeSpecialCharacters(result);

            return result;
        }

        public override System.Collections.Generic.Dictionary<string, object> GetFieldValues(SupplyTrack.Tools.ReportFormat format)
        {
            System.Collections.Generic.Dictionary<string, object> result = new System.Collections.Generic.Dictionary<string, object>();
            result.Add("idCompany", li.IdCompany);
            result.Add("culture", li.Culture);
            result.Add("Screen", (format == ReportFormat.Screen));
            // The value -1 stands for all types and is sent as null; otherwise the code is passed
            // on, e.g. P.
            result.Add("Type", ddl_type.SelectedValue =="-1"?null:ddl_type.SelectedValue);
            // The label follows the code: P gives the Part text, M the Model text, and any other
            // value, including -1, gives the combined PartModel text.
            result.Add("Tipo", (ddl_type.SelectedValue == "P"? Resources.SupplyTrack.Part : (ddl_type.SelectedValue == "M"?Resources.SupplyTrack.Model:Resources.SupplyTrack.PartModel)));
            // Records MaterialReport as the report id in the session on every call.
            Context.Session.Add("idReporte", "MaterialReport");
            return result;
        }

        public static System.Collections.Generic.Dictionary<string, object> GenerateParameters(System.Collections.Generic.Dictionary<string, object> fields)
        {
            System.Collections.Generic.Dictionary<string, object> result = new System.Collections.Generic.Dictionary<string, object>();

            result.Add("CompanyMaterial", Resources.SupplyTrack.CompanyMaterial);//1
            result.Add("Descripcion", Resources.SupplyTrack.DescripcionPlantaS);
            result.Add("Description", Resources.SupplyTrack.DescriptionPlantaE);
            result.Add("UMP", "UMP");//2
            result.Add("MexicanHTS", Resources.SupplyTrack.MexicanHTS);
            result.Add("AmericanHTS", Resources.SupplyTrack.AmericanHTS);
            result.Add("UMT", "UMT");//3

            EntidadBLL ebll = new EntidadBLL(li);
            // Looks up the entity whose IdEntidad equals the login's company id and takes the
            // first match to supply the company name.
            Entidad entidad = ebll.SelectentityById(new EntidadFinder { IdEntidad = li.IdCompany }).FirstOrDefault();

            result.Add("Compañia", entidad.RazonSocial);
            result.Add("lblCompañia", Resources.SupplyTrack.Company);


            result.Add("UMTDescription", Resources.SupplyTrack.UMTDescription);
            result.Add("ClasificationAnnex", Resources.SupplyTrack.ClasificationAnnex);
            result.Add("MaterialType", Resources.SupplyTrack.MaterialType);
            result.Add("ECCN", Resources.SupplyTrack.ECCN);
            result.Add("Active", Resources.SupplyTrack.Active);

            result.Add("MaterialReport", Resources.SupplyTrack.MaterialReport);
            result.Add("lblTipo", Resources.SupplyTrack.Type);
            // Type receives the translated label that GetFieldValues stored under Tipo, not the
            // raw code sent to the procedure.
            result.Add("Type", GetString(fields, "Tipo"));

            // Logo of the current company, passed to the report as an image path.
            result.Add("RutaImagen", clsImpresionDocumentos.GetCurrentCompanyLogoURL());
            return result;
        }

        public override void ClearFields()
        { }

    }
}
