/*
 * Fills a popup grid of users for selection, filtered by group type and an optional name prefix
 * taken from the query string. On each request it registers a client script once per page, built
 * from the calling control's client id and the "Login" field. On first load it sets the thread
 * culture from the session and localizes the title and column headers. When Param or SelectType is
 * given, it then queries users through the business layer and fills the grid. Validation errors go
 * to the master page's error label.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Collections.Generic;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects.Others;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchUsers : SupplyTrackPage
    {
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            IList<User> ioUsers;

            try
            {

                // This check runs on postbacks as well as on first load, and the key prevents a
                // second registration. The control id is JavaScript-encoded before it is placed in
                // the script.
                if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout"))
                {
                    if (Request.QueryString["controlClientId"] != null)
                    {
                        Script docScript = new Script();
                        ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectRecordGridObout", docScript.onSelectRecordGridObout(HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"].ToString()), "Login"), true);
                    }
                }

                if (!IsPostBack)
                {
                    // Both cultures must be set before the resource manager reads strings, so that
                    // the localized texts match the session's culture.
                    System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                    LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                    // A missing SelectType or the value "X" both become null, which leaves the
                    // finder's GroupType unset.
                    string lsGroup = (Request.QueryString["SelectType"] ?? "X") == "X" ? null : Request.QueryString["SelectType"];

                    switch (lsGroup)
                    {
                        case "PL":
                            Title = LocRM.GetString("Planner");
                            lblTitulo.InnerText = LocRM.GetString("Planner");
                            break;
                    
                        case "X":
                            Title = LocRM.GetString("Perfiles_");
                            lblTitulo.InnerText = LocRM.GetString("Perfiles_");
                            break;
                    }


                    grdUsers.Columns.GetColumnByDataField("Name").HeaderText = LocRM.GetString("Nombre");
                    grdUsers.Columns.GetColumnByDataField("GroupName").HeaderText = LocRM.GetString("Type");

                    LoginInfo loLogin = getLoginInfo();

                    // Without Param or SelectType no query runs, and the grid stays empty.
                    if (Request.QueryString["Param"] != null || Request.QueryString["SelectType"] != null)
                    {
                        UserFinder loFinder = new UserFinder();
                        loFinder.Culture = loLogin.Culture;

                        if (lsGroup != null)
                        {
                            loFinder.GroupType = lsGroup;
                        }

                        if (Request.QueryString["filterParam"] != null)
                            grdUsers.FilterExpression = "Name like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'" ;

                        ioUsers = null;

                        UserBLL loProfileBLL = new UserBLL(loLogin);
                        ioUsers = loProfileBLL.SelectUsersProfiles(loFinder);

                      

                        FillObjects.FillOboutGrid(grdUsers, ioUsers, loLogin.Culture); 
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
