/*
 * Builds the user action report page. The filter control collects email, action, a date range, a
 * document and a form. GetFieldValues turns those values into a dictionary, and GenerateDataSource
 * maps that dictionary onto seven SQL parameters for the log-action business layer.
 * ConfigureScreenReport pushes a given dictionary back into the filter before binding the grid,
 * while paging re-reads the live filter through LoadGridView. The keys written by GetFieldValues
 * are exactly the ones GenerateDataSource indexes, so the two must be changed together.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Controls;
using BLL = SupplyTrack.BLL;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;

namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_UserActionReport : ReportPage
    {
        private static SupplyTrack.Objects.LoginInfo li = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
        
        protected void Page_Load(object sender, EventArgs e)
        {
       

            // Filter lists are filled and reset only on the first, non-postback request with no
            // format query value. Postbacks keep the user's selections, and requests that carry a
            // format skip this setup.
            if (!IsPostBack && Request.QueryString["format"] == null)
            {
                this.RVFilter.LlenadoControles();
                this.RVFilter.limpiar();
            }
            string id = grdUserAction.ID.ToString();
            string idfilter = RVFilter.ID.ToString();
            string idshow = AbstractReport1.ID.ToString();
            
          
        }

        #region ImplementPageReportMethods

        public override void ClearFields()
        {
            this.RVFilter.limpiar();
        }

        /// <summary>
        /// GetFields runs first so the filter's properties reflect the current input. Every key
        /// must be added even when its value is null, because GenerateDataSource reads dic["..."]
        /// directly and a missing key would throw KeyNotFoundException.
        /// </summary>
        public override Dictionary<string, object> GetFieldValues(Tools.ReportFormat format)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            SupplyTrack.Objects.LoginInfo li = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            BLL.SecurityBLL sbSeguridad = new BLL.SecurityBLL(li);
            this.RVFilter.GetFields();
            // Null values are stored as null rather than calling ToString on them. Non-null text
            // and date values are stored as strings, while IdAction and IdForm are stored as they
            // are.
            if (RVFilter.EMail == null)
            {
                dic.Add("EMail", null);
            }
            else{
            dic.Add("EMail", RVFilter.EMail.ToString());
            }
            dic.Add("IdAction", RVFilter.IdAction);

            if (RVFilter.ActionDateInicio == null)
            {
                dic.Add("ActionDateInicio", null);
            }
            else
            {
                dic.Add("ActionDateInicio", RVFilter.ActionDateInicio.ToString());
            }

            if (RVFilter.ActionDateFinal == null)
            {
                dic.Add("ActionDateFinal", null);
            }
            else
            {
                dic.Add("ActionDateFinal", RVFilter.ActionDateFinal.ToString());
            }

            if (RVFilter.Document == null)
            {
                dic.Add("Document", null);
            }
            else
            {
                dic.Add("Document", RVFilter.Document.ToString());
            }

            // Users not in role "1680" are limited to one entity. When Session["Tipo"] is anything
            // but "C", the entity comes from Session["idEntidad"], which must hold an integer
            // string. For "C" it is the login's company. Users in the role get null for
            // @idEntidad.
            if (!sbSeguridad.IsInRole("1680"))
            {
                if (Convert.ToString(Session["Tipo"]) != "C")
                {
                    dic.Add("idEntidad", Convert.ToInt32(Session["idEntidad"].ToString()));
                }
                else {
                    dic.Add("idEntidad", li.IdCompany);
                }
            }
            else
            {
                dic.Add("idEntidad", null);
            }

            dic.Add("IdForm", RVFilter.IdForm);
            dic.Add("FlagToPrintInScreen", this.AbstractReport1.SelectedFormat);
            return dic;
        }

        /// <summary>
        /// Reads the login object stored in session under "objLoginInfo". If nothing is stored
        /// there, the cast yields null.
        /// </summary>
        public static SupplyTrack.Objects.LoginInfo getLoginInfo()
        {
            SupplyTrack.Objects.LoginInfo li = (SupplyTrack.Objects.LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            return li;
        }

        /// <summary>
        /// Refills the filter lists, then selects each stored value in the filter. Each loop stops
        /// at its first matching key, and an absent key is simply skipped. The grid is then queried
        /// from this same dictionary, not from the filter, so it shows exactly the values passed
        /// in.
        /// </summary>
        public override void ConfigureScreenReport(Dictionary<string, object> fields)
        {
            this.RVFilter.LlenadoControles();
            foreach (KeyValuePair<string, object> pareja in fields)
            {
                if (pareja.Key == "EMail")
                {
                    this.RVFilter.txtUserEmailSelect(Convert.ToString(pareja.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> pareja in fields)
            {
                if (pareja.Key == "IdAction")
                {
                    this.RVFilter.ddlActionSelect(Convert.ToString(pareja.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> pareja in fields)
            {
                if (pareja.Key == "ActionDateInicio")
                {
                    this.RVFilter.txtActionDateStartSelect(Convert.ToString(pareja.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> pareja in fields)
            {
                if (pareja.Key == "ActionDateFinal")
                {
                    this.RVFilter.txtActionDateEndSelect(Convert.ToString(pareja.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> pareja in fields)
            {
                if (pareja.Key == "Document")
                {
                    this.RVFilter.txtDocumentSelect(Convert.ToString(pareja.Value));
                    break;
                }
            }
            foreach (KeyValuePair<string, object> pareja in fields)
            {
                if (pareja.Key == "IdForm")
                {
                    this.RVFilter.ddlFormNameSelect(Convert.ToString(pareja.Value));
                    break;
                }
            }

            DataSet ds = GenerateDataSource(fields);
            grdUserAction.DataSource = ds.Tables[0];
            grdUserAction.DataBind();

        }



        /// <summary>
        /// Returns only localized column labels; the dic argument is not read.
        /// </summary>
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> dic)
        {
            Dictionary<string, object> dicParameters = new Dictionary<string, object>();

            dicParameters.Add("lblEmail", Resources.SupplyTrack.EMail);
            dicParameters.Add("lblAction", Resources.SupplyTrack.Action);
            dicParameters.Add("lblActionDate", Resources.SupplyTrack.ActionDate);
            dicParameters.Add("lblUserIP", Resources.SupplyTrack.UserIP);
            dicParameters.Add("lblFormName", Resources.SupplyTrack.FormName);
            dicParameters.Add("lblDocument", Resources.SupplyTrack.Document);


            return dicParameters;
        }

        /// <summary>
        /// Turns the filter dictionary into the seven stored-query parameters and returns the
        /// result with its first table renamed.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<string, object> dic)
        {
            SupplyTrack.Objects.LoginInfo li = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            SupplyTrack.BLL.LogActionBLL lg = new BLL.LogActionBLL(li);

            SqlParameter[] prm = new SqlParameter[7];
            CultureInfo enUS = CultureInfo.InvariantCulture; 
            
            prm[0] = new SqlParameter("@EMail", SqlDbType.VarChar);
            prm[1] = new SqlParameter("@IdAction", SqlDbType.Int);
            prm[2] = new SqlParameter("@ActionDateInicio", SqlDbType.VarChar);
            prm[3] = new SqlParameter("@ActionDateFinal", SqlDbType.VarChar);
            prm[4] = new SqlParameter("@Document", SqlDbType.VarChar);
            prm[5] = new SqlParameter("@idEntidad", SqlDbType.Int);
            prm[6] = new SqlParameter("@IdForm", SqlDbType.Int);
           
            prm[0].Value = dic["EMail"];
            prm[1].Value = dic["IdAction"];
            // A null date stays null. Otherwise the string from GetFieldValues is parsed with the
            // current culture, which matches the culture that produced it, and is rewritten as
            // eight digits, year then month then day (yyyyMMdd), with no separators.
            if (dic["ActionDateInicio"] == null)
            {
                prm[2].Value = dic["ActionDateInicio"];
            }
            else
            {
                prm[2].Value = Convert.ToDateTime(dic["ActionDateInicio"]).ToString("yyyyMMdd");
            }
            if (dic["ActionDateFinal"] == null)
            {
                prm[3].Value = dic["ActionDateFinal"];
            }
            else
            {
                prm[3].Value = Convert.ToDateTime(dic["ActionDateFinal"]).ToString("yyyyMMdd");
            }
            prm[4].Value = dic["Document"];
            prm[5].Value = dic["idEntidad"];
            prm[6].Value = dic["IdForm"];

            DataSet ds = lg.GetUserActionReport(prm);

            // The first table is renamed so that consumers can find it under the name "DataSet1".
            ds.Tables[0].TableName = "DataSet1";

            return ds;
        }

        /// <summary>
        /// Paging handler: set the new page first, then rebuild the data source from the current
        /// filter values. DataBind must follow because LoadGridView only assigns DataSource.
        /// </summary>
        public void indexChangingRemesas(object sender, GridViewPageEventArgs e)
        {
            this.grdUserAction.PageIndex = e.NewPageIndex;
            this.LoadGridView();
            this.grdUserAction.DataBind();
        }

        /// <summary>
        /// Runs a fresh query on every call, using the on-screen format.
        /// </summary>
        public void LoadGridView()
        {
            DataSet ds = GenerateDataSource(GetFieldValues(Tools.ReportFormat.PantallaReporte));
            grdUserAction.DataSource = ds.Tables[0];   
        }
        #endregion

        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/ReportUserAction.rdlc";
        }

        /// <summary>
        /// Only Image and PantallaReporte are offered, and PantallaReporte is also the default.
        /// </summary>
        public static Tools.ReportFormat[] GetAvailableFormats()
        {
            return new Tools.ReportFormat[] { Tools.ReportFormat.Image, Tools.ReportFormat.PantallaReporte };
        }

        public static Tools.ReportFormat GetDefaultFormat()
        {
            return Tools.ReportFormat.PantallaReporte;
        }

        /// <summary>
        /// Only an exact "en-US" culture gets the English title; any other culture gets the Spanish
        /// one.
        /// </summary>
        public static string GetReportTitle()
        {
            SupplyTrack.Objects.LoginInfo li = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            if (li.Culture.Equals("en-US"))
            {
                return "Report User Action ";
            }
            else
            {
                return "Reporte Acciones de Uasuario";
            }
        }
    }
}
