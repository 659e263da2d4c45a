/*
 * A popup page that adds or edits one port entry detail through the user control WEB. Each request
 * checks a role. On the first request it either loads an existing detail named by IdEntryDetail,
 * or fills store locations for IdUbRecibo; then it fills packing types. On save it copies the
 * control's fields into a PortEntryDetail and either updates it and closes the popup, or inserts
 * it with the next item number under IdEntry. Both paths clear the control and post back the
 * opener.
 */
namespace SupplyTrack.WEB.Forms
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    using AjaxControlToolkit;

    using SupplyTrack.BLL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Objects;
    using System.Reflection;
    using System.Resources;

    public class Pop_AddEntryDetail : System.Web.UI.Page
    {
        protected Button btnClose;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divDetalles;
        protected SupplyTrack.WEB.UserControls.PortEntryDetail WEB;
        protected Button btnAddDetail;

        protected void Page_Load(object sender, EventArgs e)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            SupplyTrack.BLL.PortEntryDetailBLL pedBLL = new PortEntryDetailBLL(loginInfo);
            PortEntryDetail pedDetail = new PortEntryDetail();



            SecurityBLL securityBLL = new SecurityBLL(loginInfo);
            // Unlike the search page, the role is checked on postbacks too, so the save handler is
            // also protected.
            if (!securityBLL.IsInRole("1728")) Response.Redirect("~/Formas/noacceso.aspx"); ;

            if (!Page.IsPostBack)
            {
                // IdEntryDetail takes precedence over IdEntry; query values are read with
                // Int32.Parse, so a non-numeric value throws.
                if (!String.IsNullOrEmpty(Request.QueryString["IdEntryDetail"]))
                {
                    this.WEB.LoadDetails(Int32.Parse(Request.QueryString["IdEntryDetail"]));
                }
                else if (!String.IsNullOrEmpty(Request.QueryString["IdEntry"]) && !String.IsNullOrEmpty(Request.QueryString["IdUbRecibo"]))
                {                    
                    // Locations are loaded only for a positive IdUbRecibo; 0 or a negative value
                    // leaves that list unfilled.
                    if (Int32.Parse(Request.QueryString["IdUbRecibo"]) > 0)
                    {
                        this.WEB.loadDDLLocAlmacen(Int32.Parse(Request.QueryString["IdUbRecibo"]));
                    }
                }

                // Packing types are loaded on every first request, whichever branch ran above.
                this.WEB.LoadDDLEmpaque();
            }
        }

        protected void bntAddDetail_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            SupplyTrack.BLL.PortEntryDetailBLL pedBLL = new PortEntryDetailBLL(loginInfo);
            PortEntryDetail pedDetail = new PortEntryDetail();

            // Called before the properties below are read, which is where the entered values come
            // from.
            this.WEB.GetFields();

            pedDetail.IdPackingType = this.WEB.IdEmpaque;
            pedDetail.Quantity = this.WEB.Cantidad;
            pedDetail.IdStoreLocation = this.WEB.IdLocAlmacen;
            pedDetail.GrossWeightKg = this.WEB.PesoBrutoKG;
            pedDetail.GrossWeightLb = this.WEB.PesoBrutoLB;
            pedDetail.Brand = this.WEB.Marcas;

            // The same query string as Page_Load decides between editing and adding, so a popup
            // opened for a detail always updates it.
            if (!String.IsNullOrEmpty(Request.QueryString["IdEntryDetail"]))
            {                
                pedDetail.idPortEntryDetail = Int32.Parse(Request.QueryString["IdEntryDetail"]);
                pedBLL.Update(pedDetail);

                // The opener is posted back so it shows the change, then the popup closes itself.
                ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "Refresh", "javascript:window.opener.__doPostBack();", true);
                string script = "window.close();";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "closewindows", script, true);
            }
            else if (!String.IsNullOrEmpty(Request.QueryString["IdEntry"]) && (Int32.Parse(Request.QueryString["IdEntry"]) > 0))
            {                             
                pedDetail.IdPortEntry = Int32.Parse(Request.QueryString["IdEntry"]);
                // The item number is fetched for this entry just before the insert.
                pedDetail.Item = pedBLL.GetNextItem(Int32.Parse(Request.QueryString["IdEntry"]));
                pedBLL.Insert(pedDetail);
            }

            // Runs in both save paths and also when neither id is usable, in which case nothing is
            // saved. On insert the popup stays open and cleared for the next detail.
            this.WEB.ClearDetail();
            ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "Refresh", "javascript:window.opener.__doPostBack();", true);
        }
    }
}
