/*
 * Popup page listing active locations for the user to pick from. A registered client script sends
 * the chosen row back to the control named in controlClientId. On the first request the title and
 * ten grid headers are localized. On every request a UbicacionFinder is built from the session and
 * the query string, and the SelectType parameter chooses which UbicacionBLL query runs. The result
 * is then filtered by an optional NumeroUbicacion prefix and bound to grdLocations.
 */
using System;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Web.UI.WebControls;

using System.Threading;
using System.Globalization;
using System.Reflection;
using System.Resources;

using Obout.Grid;
using WebControlsEx;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.WEB.Scripts;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchLocations : SupplyTrackPage
    {
        #region Private Members
        protected ResourceManager LocRM;
        #endregion

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            #region RegisterScript
            if (!ClientScript.IsClientScriptBlockRegistered("onSelectRecordGridObout"))
            {
                Script oScript = new Script();
                
                // The field list sent to the client script is "IdUbicacion,1" when
                // IdEntidadUbicacion is given, otherwise only "IdUbicacion".
                if (Request.QueryString["IdEntidadUbicacion"] != null)
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectRecordGridObout", oScript.onSelectRecordGridObout(Request.QueryString["controlClientId"].ToString(), "IdUbicacion,1"), true);
                else
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "onSelectRecordGridObout", oScript.onSelectRecordGridObout(Request.QueryString["controlClientId"].ToString(), "IdUbicacion"), true);
                

            } 
            #endregion
            // Thread cultures and LocRM are set only on the first request. The query below does
            // not use LocRM, so it also runs on postbacks.
            if (!IsPostBack)
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                Title = LocRM.GetString("Ubicaciones");
                lblTitulo.InnerHtml = LocRM.GetString("Ubicaciones");
                ((System.Web.UI.WebControls.DataControlField)grdLocations.Columns.GetColumnByDataField("NumeroEntidad")).HeaderText = LocRM.GetString("NumeroEntidad");
                ((System.Web.UI.WebControls.DataControlField)grdLocations.Columns.GetColumnByDataField("TipoEntidad")).HeaderText = LocRM.GetString("Tipo");
                ((System.Web.UI.WebControls.DataControlField)grdLocations.Columns.GetColumnByDataField("RazonSocial")).HeaderText = LocRM.GetString("Nombre");
                ((System.Web.UI.WebControls.DataControlField)grdLocations.Columns.GetColumnByDataField("NumeroUbicacion")).HeaderText = LocRM.GetString("NumeroUbicacion");
                ((System.Web.UI.WebControls.DataControlField)grdLocations.Columns.GetColumnByDataField("Descripcion")).HeaderText = LocRM.GetString("Descripcion"); 
                ((System.Web.UI.WebControls.DataControlField)grdLocations.Columns.GetColumnByDataField("Domicilio")).HeaderText = LocRM.GetString("Domicilio");
                ((System.Web.UI.WebControls.DataControlField)grdLocations.Columns.GetColumnByDataField("CP")).HeaderText = LocRM.GetString("CP");
                ((System.Web.UI.WebControls.DataControlField)grdLocations.Columns.GetColumnByDataField("Pais")).HeaderText = LocRM.GetString("Pais");
                ((System.Web.UI.WebControls.DataControlField)grdLocations.Columns.GetColumnByDataField("Ciudad")).HeaderText = LocRM.GetString("Ciudad");
                ((System.Web.UI.WebControls.DataControlField)grdLocations.Columns.GetColumnByDataField("Estado")).HeaderText = LocRM.GetString("Estado");
            }

            // The location query and grid binding run on every request, postbacks included.
            try
            {
                LoginInfo oLoginInfo = new LoginInfo();
                oLoginInfo.Culture = Session["culture"].ToString();
                oLoginInfo.Login = Session["Login"].ToString();
                oLoginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                UbicacionBLL oUbicacionBLL = new UbicacionBLL(oLoginInfo);
                UbicacionFinder oUbicacionFinder = new UbicacionFinder();
                oUbicacionFinder.Culture = oLoginInfo.Culture;
                // Every query below receives this Activo = true criterion.
                oUbicacionFinder.Activo = true;

                // With IdEntidadUbicacion the finder is scoped to that id and gets no company or
                // login. Otherwise it is scoped by company and login. A non-integer id throws
                // FormatException, which is not caught here.
                if (Request.QueryString["IdEntidadUbicacion"] != null)
                {
                    oUbicacionFinder.IdEntidadUbicacion = int.Parse(Request.QueryString["IdEntidadUbicacion"].ToString());
                }
                else
                {
                    oUbicacionFinder.IdCompany = oLoginInfo.IdCompany;
                    oUbicacionFinder.Login = oLoginInfo.Login;
                }

                // Starts as an empty list, so a validation error in the query still binds an empty
                // grid and shows its message in lblMessages.
                IList<Ubicacion> vUbicaciones = new List<Ubicacion>();
                try
                {
                    // A missing SelectType is null, which goes to the default branch.
                    switch (Request.QueryString["SelectType"])
                    {
                        case "L":
                        case "P":
                        case "C":
                        case "T":
                        case "A":
                        case "M":
                        case "X": 
                             
                            // "X" takes the single-letter path without an entity-type criterion.
                            // Each other letter is stored as TipoEntidad.
                            if (Request.QueryString["SelectType"] != "X")
                                oUbicacionFinder.TipoEntidad = Request.QueryString["SelectType"];

                            // For "C", the login criterion is cleared unless the session Tipo is
                            // also "C". A missing Tipo in session throws.
                            if (Request.QueryString["SelectType"] == "C" && Session["Tipo"].ToString() != "C")
                                oUbicacionFinder.Login = string.Empty;

                            // "M" also requires CanReceive.
                            if (Request.QueryString["SelectType"] == "M")
                                oUbicacionFinder.CanReceive = true;


                            vUbicaciones = oUbicacionBLL.Select(oUbicacionFinder);
                            
                            break;
                        case "WMSCU":
                            vUbicaciones = oUbicacionBLL.SelectWMSLocation(oUbicacionFinder);
                            break;
                        case "YMS":
                            vUbicaciones = oUbicacionBLL.SelectYMSLocation(oUbicacionFinder);
                            break;
                        // These three types check the RestrictLocationsByUserInCrossDock setting.
                        // When it is true, a session Tipo of "T" or "2" gets SelectLocationCompany
                        // and any other Tipo gets SelectLocationByUser. When it is false, every
                        // user gets SelectLocationByUser.
                        case "WMS":
                        case "CargoRelease":
                        case "WWithdrawal":
                            
                            SettingsBLL oSettingsBLL = new SettingsBLL(getLoginInfo());

                            bool OnlyByUser = oSettingsBLL.SelectColumnValueFromSettinsByColumnNameBool("RestrictLocationsByUserInCrossDock").BoolResult;

                            if (OnlyByUser)
                            {
                                if (Session["Tipo"].ToString() == "T" || Session["Tipo"].ToString() == "2")
                                    vUbicaciones = oUbicacionBLL.SelectLocationCompany(oUbicacionFinder);
                                else
                                    vUbicaciones = oUbicacionBLL.SelectLocationByUser(oUbicacionFinder);
                            }
                            else
                            {
                                vUbicaciones = oUbicacionBLL.SelectLocationByUser(oUbicacionFinder);
                            }
                            
                            break;
                        // Any other SelectType, including a missing one, lists the company's
                        // locations.
                        default:
                            vUbicaciones = oUbicacionBLL.SelectLocationCompany(oUbicacionFinder);
                            break;
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                // Together these two blocks apply the filter whenever filterParam is present,
                // whether or not IdEntidadUbicacion is. Quotes are doubled, so filterParam "A'1"
                // gives NumeroUbicacion like 'A''1%', a prefix match.
                if (Request.QueryString["filterParam"] != null && Request.QueryString["IdEntidadUbicacion"] == null)
                {
                    grdLocations.FilterExpression = "NumeroUbicacion like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                }
                if (Request.QueryString["filterParam"] != null && Request.QueryString["IdEntidadUbicacion"] != null)
                {
                    grdLocations.FilterExpression = "NumeroUbicacion like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                }

                // Binds the list, or the empty list after a validation error, using the session
                // culture.
                FillObjects.FillOboutGrid(grdLocations, vUbicaciones, Session["culture"].ToString());
            }
            catch (SupplyTrackValidationException ex)
            {
                ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion
    }
}
