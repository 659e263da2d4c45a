/*
 * Popup that lists customs form codes for picking one. Every request selects the codes, filtered
 * by the optional OperationType query value and the session language, and binds them to grdCodes.
 * Selecting a row emits startup script that hands the row's key to a client-side ReturnValue
 * function.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.WEB.Forms;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_CustomsFormCodes : SupplyTrackPage
    {
        protected HtmlGenericControl h1Title;
        protected HtmlInputButton btnClose;
        protected GridView grdCodes;
        protected HtmlInputButton btnCancel;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The grid is rebound on every request, postbacks included, before the paging and
            // selection handlers run.
            this.GetCodes();
        }

        protected void grdCodes_PageIndexChanging(Object sender, GridViewPageEventArgs e)
        {            
            grdCodes.PageIndex = e.NewPageIndex;
            GetCodes();
        }

        protected void grdCodes_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // SelectedValue is the data key of the chosen row.
            String idCode = this.grdCodes.SelectedValue.ToString();
            // The key is JavaScript-string encoded because it is placed inside a single-quoted
            // script literal.
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "MyScript", "ReturnValue('" + HttpUtility.JavaScriptStringEncode(idCode) + "');", true);
        }



        public void GetCodes()
        {
            DischargeScenarioBLL dischargeScenarioBLL = new DischargeScenarioBLL(getLoginInfo());
            DischargeScenarioItemFinder dischargeScenarioItemFinder = new DischargeScenarioItemFinder();
            if (Request.QueryString["OperationType"] != null)
                dischargeScenarioItemFinder.OperationType = Int32.Parse(Request.QueryString["OperationType"].ToString());
            // Keeps only the language part of the session culture; for example, "es-MX" becomes
            // "es". The call fails if Session["Culture"] is not set.
            dischargeScenarioItemFinder.Culture = Session["Culture"].ToString().Split('-')[0]; 
            IList<DischargeScenarioItem> itemList = dischargeScenarioBLL.SelectItemFormCodes(dischargeScenarioItemFinder);
            // A null list leaves the grid with whatever it was bound to before.
            if (itemList != null)
            {
                FillGrdCodes(itemList);
            }
        }

        public void FillGrdCodes(IList<DischargeScenarioItem> lstDischargeScenarioItem)
        {
            grdCodes.DataSource = lstDischargeScenarioItem;
            grdCodes.DataBind();
        }
    }
}
