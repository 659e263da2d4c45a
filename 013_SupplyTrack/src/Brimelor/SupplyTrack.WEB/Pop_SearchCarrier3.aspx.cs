/*
 * Popup page that lists the active Carrier3 records for the transport type held in
 * Session["TTransporte"] and registers a row-selection script built from the controlClientId query
 * value. The script is registered once per page class and key, the culture and localized headers
 * are set only on the first request, and the grid is refilled on every request, postbacks
 * included.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obout.Grid;
using Obout.ComboBox;
using WebControlsEx;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects.Others;
using SupplyTrack.WEB.Scripts;
using System.Threading;
using System.Globalization;
using System.Configuration;
using System.Resources;
using System.Reflection;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchCarrier3 : SupplyTrackPage
    {
        /// <summary>
        /// Created only on the first request; on postbacks it stays null, so every lookup through
        /// it sits inside the !IsPostBack branch.
        /// </summary>
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            //para que solamente haya un registro si se le hace un doble click al grid
            if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout"))
            {
                Script scr = new Script();
                // With a Tipo query value the script gets IdCarrier3,1 instead of IdCarrier3;
                // controlClientId must be present in both cases, or ToString throws.
                if (Request.QueryString["Tipo"] != null)/*esto es para la pantalla de facturación*/
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectRecordGridObout",
                        scr.onSelectRecordGridObout(Request.QueryString["controlClientId"].ToString(), "IdCarrier3,1"), true);//mobile doble click
                else
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectRecordGridObout",
                        scr.onSelectRecordGridObout(Request.QueryString["controlClientId"].ToString(), "IdCarrier3"), true);//mobile doble click
            }
            if (!IsPostBack)
            {
                // CreateSpecificCulture turns a neutral name such as es into a specific culture
                // for formatting, while the UI culture keeps the session name as given.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                this.Title = Resources.SupplyTrack.Carriers;
                lblTitulo.InnerHtml = LocRM.GetString("Carriers3");
                grdCarrier3.Columns.GetColumnByDataField("NombreCorto").HeaderText = LocRM.GetString("NombreCorto");
                grdCarrier3.Columns.GetColumnByDataField("UrlPage").HeaderText = LocRM.GetString("UrlPage");
            }
            // Validation errors from the select or the grid fill are shown in the master page's
            // lblError label.
            try
            {
                // Runs on every request, after the localized heading assigned on the first
                // request.
                lblTitulo.InnerText = "Search Carrier 3";
                LoginInfo lInfo = new LoginInfo();
                Carrier3BLL ubll = new Carrier3BLL(lInfo);
                Carrier3Finder udf = new Carrier3Finder();
                // Session TTransporte must be set; a missing value throws NullReferenceException,
                // which the catch below does not handle because it takes only
                // SupplyTrackValidationException.
                udf.NameTipo = Session["TTransporte"].ToString();//CTE -- cualquier ALTxxx
                udf.Activo = true;
                IList<Carrier3> lst = new List<Carrier3>();
                lst = ubll.Select(udf);
                FillObjects.FillOboutGrid(grdCarrier3, lst,Session["Culture"].ToString());
            }
            catch (SupplyTrackValidationException ex)
            {
                ((Label)this.Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
            }           
        }
    }
}
