/*
 * Backs a pre-discharge audit report page: it checks a permission on load, collects filter values,
 * and supplies the report's data tables and label parameters. GetFieldValues produces keys
 * StartDate, EndDate, IdCompany, Company_cheked and RFC_cheked, which are the keys
 * GenerateDataSource and GenerateParameters read. GenerateDataSource turns them into five SQL
 * parameters for the business layer and renames the returned tables. GenerateParameters returns
 * localized captions, company data and the date values. The static methods fetch
 * LoginInfo.CurrentLoginInfo themselves instead of using page state.
 */
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Controls;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Resources;
using SupplyTrack.WEB.Controls;
using System.Data.SqlClient;

namespace SupplyTrack.WEB.Reports
{
    public class AuditoriaPreDescarga : ReportPage
    {
        /// <summary>
        /// Static, so it is shared by every instance of this page class; Page_Load overwrites it on
        /// each request, and the methods below use their own locals instead.
        /// </summary>
        static LoginInfo li;
        protected AlternativeAbstractReport AbstractReport1;
        protected SupplyTrack.WEB.UserControls.AuditoriaPreDescargaFilter APDFilter;

        protected void Page_Load(object sender, EventArgs e)
        {
            li = LoginInfo.CurrentLoginInfo;

            //Permiso para correr reporte
            if (!new SecurityBLL(li).IsInRole("1572"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");  
            }
        }

        public static string GetReportTitle()
        {
            return "PreInventory";
        }

        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/AuditoriaPreDescarga.rdlc";
        }

        public static ReportFormat[] GetAvailableFormats()
        {
            return new ReportFormat[] { ReportFormat.Excel, ReportFormat.Word, ReportFormat.Image, ReportFormat.PDF, ReportFormat.XML };
        }

        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.PDF;
        }

        public static DataSet GenerateDataSource(Dictionary<string, object> dict)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            int IdCompany = -1;
            // TryParse writes its out argument even on failure, so a non-numeric value leaves
            // IdCompany at 0 rather than -1. The dictionary indexer throws if the key is absent.
            if (int.TryParse(dict["IdCompany"].ToString(), out IdCompany))
            {
            }

            SqlParameter[] parameters = new SqlParameter[5];
            parameters[0] = new SqlParameter("@IdCompany", SqlDbType.Int);
            parameters[1] = new SqlParameter("@FechaInicial", SqlDbType.DateTime);
            parameters[2] = new SqlParameter("@FechaFinal", SqlDbType.DateTime);
            parameters[3] = new SqlParameter("@Culture", SqlDbType.VarChar);
            parameters[4] = new SqlParameter("@RFC_Company", SqlDbType.VarChar);

            // The company id is sent only when the flag string is exactly "True", which is what
            // bool.ToString produces in GetFieldValues. For example, IdCompany "12" with the box
            // checked sends 12; with it unchecked, -1 is sent whatever the id.
            parameters[0].Value = dict["Company_cheked"].ToString() == "True"? IdCompany: -1;
            // Empty or missing dates become null; otherwise the date string itself is assigned,
            // although the parameter is typed DateTime.
            parameters[1].Value = string.IsNullOrEmpty(GetString(dict, "StartDate")) ? null : GetString(dict, "StartDate");
            parameters[2].Value = string.IsNullOrEmpty(GetString(dict, "EndDate")) ? null : GetString(dict, "EndDate");
            parameters[3].Value = li.Culture;

            // The RFC comes from the logged-in user's company (li.IdCompany), not from the company
            // chosen in the filter. It stays null unless that entity is found and the RFC box is
            // checked.
            string RFC = null;
            EntidadFinder finder = new EntidadFinder();
            finder.IdEntidad = li.IdCompany;
            EntidadBLL bll = new EntidadBLL(li);
            IList<Entidad> entidad = bll.SelectentityById(finder);
            if (entidad.Count > 0)
            {
                if (dict["RFC_cheked"].ToString() == "True")
                {
                    RFC = entidad[0].RFC; ;
                }
            }

            parameters[4].Value = RFC;
            DataSet ds = new DataSet();
            PrepedimentoDescargoBLL bllPrepedimentoDescargo = new PrepedimentoDescargoBLL(li);
            ds = bllPrepedimentoDescargo.GenerateAuditoriaPreDescargaReport(parameters);
            // With fewer than eight result tables, the report is aborted with the localized
            // no-information message.
            if (ds.Tables.Count < 8)
            {
                throw new Exception(Resources.SupplyTrack.NoInformationToCreateTheReport);           
             
            }
            // Tables are renamed by position. Table 4 keeps its default name, and tables 8 and 7
            // become DataSet7 and DataSet8 in that crossed order.
            ds.Tables[0].TableName = "DataSet1";
            ds.Tables[1].TableName = "DataSet2";
            ds.Tables[2].TableName = "DataSet3";
            ds.Tables[3].TableName = "DataSet4";

            ds.Tables[5].TableName = "DataSet5";

            ds.Tables[6].TableName = "DataSet6";

            ds.Tables[8].TableName = "DataSet7";

            ds.Tables[7].TableName = "DataSet8";

            return ds;
        }

        /// <summary>
        /// Builds the report parameters from localized resource strings plus company data.
        /// Dictionary.Add throws on a repeated key, so every key here must stay unique.
        /// </summary>
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> dict)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            EntidadBLL entidadBll= new EntidadBLL(li);

            Dictionary<string, object> returnedParameters = new Dictionary<string, object>();

            // Select is called twice for the same company, once for the business name and once for
            // the entity number.
            string RazonSocial = entidadBll.Select(li.IdCompany).RazonSocial;
            string NumeroEntidad = entidadBll.Select(li.IdCompany).NumeroEntidad;

            returnedParameters.Add("ReportTitle", Resources.SupplyTrack.AuditoriaPreDescarga);
            returnedParameters.Add("OperationsWithoutConsumption", Resources.SupplyTrack.OperationsWithoutConsumptions);
            returnedParameters.Add("StatusEnML", Resources.SupplyTrack.MLStatus);
            returnedParameters.Add("CantidadPedimentos", Resources.SupplyTrack.CantidadesPedimentos);
            returnedParameters.Add("Porcentaje", Resources.SupplyTrack.Percentage);
            returnedParameters.Add("NumeroPedimentoTipoOperacion", Resources.SupplyTrack.NumeroPedimentosTipoOperacion);
            returnedParameters.Add("Faltante", Resources.SupplyTrack.Missing);
            returnedParameters.Add("Convertions", Resources.SupplyTrack.MissingConvertions);
            returnedParameters.Add("NumeroPartes", Resources.SupplyTrack.PartWithoutConvertion);
            returnedParameters.Add("Description", Resources.SupplyTrack.Description);
            returnedParameters.Add("Totals", Resources.SupplyTrack.Totals);
            returnedParameters.Add("ValoresTipoOperacion", Resources.SupplyTrack.ValoresTipoOperacion);
            returnedParameters.Add("MLHeaderUSD", Resources.SupplyTrack.MLHeaderUSD);
            returnedParameters.Add("PerHeaderUSD", Resources.SupplyTrack.PerHeaderUSD);                                                           
            returnedParameters.Add("MLDetailUSD", Resources.SupplyTrack.MLDetailUSD);                                                            
            returnedParameters.Add("PerDetailUSD", Resources.SupplyTrack.PerDetailUSD);                                                           
            returnedParameters.Add("GLOSAUSD", Resources.SupplyTrack.GLOSAUSD);
                                                                          
            returnedParameters.Add("MLHeaderComm", Resources.SupplyTrack.MLHeaderComm);                                                         
            returnedParameters.Add("PerHeaderComm", Resources.SupplyTrack.PerHeaderComm);                                                         
            returnedParameters.Add("MLDetailComm", Resources.SupplyTrack.MLDetailComm);
            returnedParameters.Add("PerDetailComm", Resources.SupplyTrack.PerDetailComm);
            returnedParameters.Add("GLOSAComm", Resources.SupplyTrack.GLOSAComm);
                                             
            returnedParameters.Add("MLHeaderCust", Resources.SupplyTrack.MLHeaderCust);
            returnedParameters.Add("PerHeaderCust", Resources.SupplyTrack.PerHeaderCust);
            returnedParameters.Add("MLDetailCust", Resources.SupplyTrack.MLDetailCust);
            returnedParameters.Add("PerDetailCust", Resources.SupplyTrack.PerDetailCust);
            returnedParameters.Add("GLOSACust", Resources.SupplyTrack.GLOSACust);
            returnedParameters.Add("ConstanciasDeTransferencias", Resources.SupplyTrack.ConstanciasDeTransferencias);
            returnedParameters.Add("CantidadConstancias", Resources.SupplyTrack.Quantity);
            returnedParameters.Add("OperacionesSinBOM", Resources.SupplyTrack.OperacionesSinBOM);


            returnedParameters.Add("Otro", Resources.SupplyTrack.OtherCompaniesRFC);
            returnedParameters.Add("Diferencia", Resources.SupplyTrack.Difference);
            returnedParameters.Add("Company", Resources.SupplyTrack.Company);
            returnedParameters.Add("CompanyName", RazonSocial);

            returnedParameters.Add("CompanyNumber", NumeroEntidad);
            returnedParameters.Add("CompanyLogo", MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.GetCurrentCompanyLogoURL());
            returnedParameters.Add("StartDate", Resources.SupplyTrack.StartDate);
            returnedParameters.Add("EndDate", Resources.SupplyTrack.EndDate);
            // Missing dates become an empty string here, whereas GenerateDataSource sends null to
            // the query.
            returnedParameters.Add("StartDateValue", string.IsNullOrEmpty(GetString(dict, "StartDate")) ? "" : GetString(dict, "StartDate"));
            returnedParameters.Add("EndDateValue", string.IsNullOrEmpty(GetString(dict, "EndDate")) ? "" : GetString(dict, "EndDate"));
            return returnedParameters;
        }

        public override void ClearFields()
        {
            APDFilter.ClearFields();
        }

        /// <summary>
        /// Fills the filter dictionary consumed by the static report methods. The format argument
        /// is not used.
        /// </summary>
        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            Dictionary<string, object> returnedFilter = new Dictionary<string, object>();

            DateTime tempFechaInicio;
            DateTime tempFechaFinal;

            // The filter's StartDate and EndDate are read only after this call.
            APDFilter.getValues();

            // For en-US, the date strings pass through exactly as the filter returns them.
            if (li.Culture == "en-US")
            {
                returnedFilter.Add("StartDate", APDFilter.StartDate);
                returnedFilter.Add("EndDate", APDFilter.EndDate);
                returnedFilter.Add("IdCompany", APDFilter.GetDdlCompanyValue());
                returnedFilter.Add("Company_cheked", APDFilter.GetCompanyFilterCheked().ToString());
                returnedFilter.Add("RFC_cheked", APDFilter.GetRFCFilterCheked().ToString());

         
            }
            else
            {
                // Other cultures require the exact dd/MM/yyyy pattern and re-emit it in the same
                // form. A single-digit day or month fails the match and yields an empty string,
                // which later becomes a null parameter.
                if (DateTime.TryParseExact(APDFilter.StartDate, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out tempFechaInicio))
                    returnedFilter.Add("StartDate", tempFechaInicio.ToString("dd/MM/yyyy"));
                else
                    returnedFilter.Add("StartDate", "");

                if (DateTime.TryParseExact(APDFilter.EndDate, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out tempFechaFinal))
                    returnedFilter.Add("EndDate", tempFechaFinal.ToString("dd/MM/yyyy"));
                else
                    returnedFilter.Add("EndDate", "");

                returnedFilter.Add("IdCompany", APDFilter.GetDdlCompanyValue());
                returnedFilter.Add("Company_cheked", APDFilter.GetCompanyFilterCheked().ToString());
                returnedFilter.Add("RFC_cheked", APDFilter.GetRFCFilterCheked().ToString());
            }

            return returnedFilter;
        }
    }
}
