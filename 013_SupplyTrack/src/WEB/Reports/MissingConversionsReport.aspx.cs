/*
 * Report page listing missing conversions, produced by the stored procedure
 * ST_SelectMissingConversionsUMPCatalogoBOM for the current company and culture. GetFieldValues
 * sets a Screen flag that is true only for HTML output, and GenerateDataSource forwards it to the
 * procedure. An empty result raises an exception carrying a localized message instead of returning
 * data. GenerateParameters supplies localized column labels, the logo URL and the company name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Tools;
using SupplyTrack.Controls;
using System.Data.SqlClient;

namespace SupplyTrack.WEB.Reports
{
    public partial class MissingConversionsReport : ReportPage
    {
        protected System.Resources.ResourceManager LocRM;
        /// <summary>
        /// Static and shared by all requests; set on each Page_Load and used by GenerateParameters.
        /// </summary>
        private static SupplyTrack.Objects.LoginInfo li;
        
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        public bool HasAccess
        {
            // Builds a new SecurityBLL on each read and checks the current login for role "1572".
            get { return new SupplyTrack.BLL.SecurityBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo).IsInRole("1572"); }
        }

        public static string GetReportTitle()
        {
            return "ConversionsMissingReport";
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            li = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
        }

        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/MissingConversionsReport.rdlc";
        }

        public static SupplyTrack.Tools.ReportFormat[] GetAvailableFormats()
        {
            return new SupplyTrack.Tools.ReportFormat[] { 
                ReportFormat.PDF, 
                ReportFormat.EXCEL, 
                ReportFormat.XML_SINGLE_FILE,
                ReportFormat.IMAGE,
                ReportFormat.JSON,
                ReportFormat.HTML
            };
        }

        public static SupplyTrack.Tools.ReportFormat GetDefaultFormat()
        {
            return ReportFormat.IMAGE;
        }

        public static System.Data.DataSet GenerateDataSource(Dictionary<string, object> fields)
        {
            List<SqlParameter> pars = new List<SqlParameter>();
            // Company and culture come from the current login; of the fields dictionary, only
            // Screen is read.
            pars.Add(new SqlParameter("@idCompany", SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.IdCompany));
            pars.Add(new SqlParameter("@culture", SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.Culture));
            pars.Add(new SqlParameter("@Screen", GetBoolean(fields, "Screen")));

            System.Data.DataSet ds = SupplyTrack.Tools.DataSetHelper.ExecuteDataset(
                SupplyTrack.Tools.ApplicationSettings.ConnectionString,
                System.Data.CommandType.StoredProcedure,
                "ST_SelectMissingConversionsUMPCatalogoBOM",
                pars.ToArray()
            );

            // With no data, an exception carrying the localized NoInformationToCreateTheReport
            // text is thrown and no data set is returned.
            if (DataSetHelper.IsEmpty(ds))
            {
                throw new Exception(Resources.SupplyTrack.NoInformationToCreateTheReport);
            }
            else
            {
                // The first table is given the name and namespace DataSet1, as in InventoryReport.
                ds.Tables[0].Namespace = "DataSet1";
                ds.Tables[0].TableName = "DataSet1";
            }
            return ds;
        }

        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> fields)
        {

            Dictionary<string, object> par = new Dictionary<string, object>();
            par.Add("MissingConversions", Resources.SupplyTrack.MissingConversions);
            par.Add("NumeroParte", Resources.SupplyTrack.NumberPart);
            par.Add("Descripcion", Resources.SupplyTrack.Description);
            par.Add("UMActualBOM", Resources.SupplyTrack.UMActualBOM);
            par.Add("UMPCatalogo", Resources.SupplyTrack.UMPCatalogo);
            par.Add("RutaImagen", MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.GetCurrentCompanyLogoURL());
            par.Add("lblCompañia", Resources.SupplyTrack.Company);
            SupplyTrack.BLL.EntidadBLL Entidad = new SupplyTrack.BLL.EntidadBLL(li);
            // The company name comes from the first entity whose id equals li.IdCompany.
            SupplyTrack.Objects.Entidad ent = Entidad.SelectentityById(new SupplyTrack.Objects.EntidadFinder { IdEntidad = li.IdCompany }).FirstOrDefault();
            par.Add("Compañia", ent.RazonSocial);
            return par;
        }

        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            // idCompany and culture are put in the dictionary, but GenerateDataSource takes both
            // from the login instead; Screen is true only for ReportFormat.HTML.
            return new Dictionary<string, object>()
                {
                    {"idCompany", li.IdCompany},
                    {"culture", li.Culture},
                    {"Screen",Convert.ToBoolean(format == ReportFormat.HTML)},
                };


        }

        /// <summary>
        /// Has no body, so clearing leaves nothing changed.
        /// </summary>
        public override void ClearFields()
        {
        }
    }
}
