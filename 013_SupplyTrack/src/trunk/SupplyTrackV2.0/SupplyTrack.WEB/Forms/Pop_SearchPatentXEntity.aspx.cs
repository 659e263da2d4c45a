/*
 * Popup page that shows PatentXEntity rows for the company id in session in an Obout grid. When a
 * controlClientId query value is present, it also registers a client script built by
 * Script.onSelectRecordGridObout for that control and the IdPatent field. All work happens in
 * Page_Load, and validation errors appear in the master page's lblError label.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;
using System.Collections;
using System.Collections.Generic;
using Obout.Grid;
using SupplyTrack.WEB.Scripts;
using System.Resources;
using System.Threading;
using SupplyTrack.Objects.Others;
using System.Globalization;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Reflection;

namespace SupplyTrack.WEB.Forms {
    public partial class Pop_SearchPatentXEntity : SupplyTrackPage {

        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e) {

            try {
                // The block is registered once per page type and key. The control id is
                // JavaScript-encoded before it is placed in the script.
                if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout") && Request.QueryString["controlClientId"] != null) {
                    Script script = new Script();
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectRecordGridObout", script.onSelectRecordGridObout(HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"].ToString()), "IdPatent"), true);
                }

                // Culture, title, headers and data are set only on first load, so LocRM stays null
                // on postbacks. Session["culture"] must be set, because ToString is called on it.
                if (!IsPostBack) {

                    Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());
                    LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                    //Se llena el titulo de la pantalla
                    Title = LocRM.GetString("Patentes");

                    lblTitulo.InnerText = LocRM.GetString("Patentes");

                    grdPatents.Columns.GetColumnByDataField("Number").HeaderText = LocRM.GetString("Numero");
                    grdPatents.Columns.GetColumnByDataField("Name").HeaderText = LocRM.GetString("Nombre");
                    grdPatents.Columns.GetColumnByDataField("CountryName").HeaderText = LocRM.GetString("Country");
                    
                    LoginInfo lInfo = getLoginInfo();

                    // The grid is filled only when Param or SelectType is in the query string;
                    // otherwise it stays empty. The company id comes from Session["IdCompania"],
                    // not from lInfo.
                    if (Request.QueryString["Param"] != null || Request.QueryString["SelectType"] != null) {

                        PatentXEntityFinder pXEFinder = new PatentXEntityFinder();
                        pXEFinder.Culture = lInfo.Culture;
                        pXEFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());

                        if(Request.QueryString["filterParam"] != null)
                            grdPatents.FilterExpression = "Number like '"+ Request.QueryString["filterParam"].Replace("'", "''") + "%'";

                        IList<PatentXEntity> patents = null;

                        PatentXEntityBLL pXEBLL = new PatentXEntityBLL(lInfo);
                        patents=pXEBLL.SelectNumAgenteAduanal(pXEFinder);


                        FillObjects.FillOboutGrid(grdPatents, patents, lInfo.Culture);
                    }
                }
            } catch (SupplyTrackValidationException validationEx) {
                ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(validationEx.Message);
            }

        }
    }
}
