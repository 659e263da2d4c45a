/*
 * Popup showing the change history of one shipping notice line. On the first request it reads
 * IdDetail, selects the matching history records and fills the Obout grid using the session
 * culture. The Print handler opens a print page for the same id in a new window. onRowDataBound
 * replaces the login in each row's second cell with the matching user's name.
 */
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.WEB.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obout.Grid;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_HistoryShippingNotice : SupplyTrackPage
    {
        protected Button btnPrint;
        protected Obout.Grid.Grid grdHistory;

        protected void Page_Load(object sender, EventArgs e)
        {
            String valorSession = null;

            if (!this.Page.IsPostBack)
            {
                valorSession = Request.QueryString["IdDetail"];
                if (valorSession != null)
                {
                    int idShippingNoticeDetail;
                    // TryParse leaves the id at 0 when the value is not numeric, so the history of
                    // id 0 is requested instead of throwing.
                    int.TryParse(valorSession, out idShippingNoticeDetail);

                    ShippingNoticeHistory ShippingNoticeHistory = new ShippingNoticeHistory();
                    ShippingNoticeHistoryBLL ShippingNoticeHistoryBLL = new ShippingNoticeHistoryBLL(getLoginInfo());

                    ShippingNoticeHistory.IdShippingNoticeDetail=idShippingNoticeDetail;
                    IList<ShippingNoticeHistory> ListShippingNoticeHistory = ShippingNoticeHistoryBLL.Select(ShippingNoticeHistory);

                    // The list is passed together with the session culture, which must be set or
                    // ToString throws.
                    SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdHistory, ListShippingNoticeHistory, Session["culture"].ToString());

                    
                }
            }   
        }

        protected void Print(object sender, EventArgs e)
        {
            // The raw query id is JavaScript-string encoded because the URL is embedded in a
            // single-quoted script literal below.
            String urlSession = "../../Formas/ImpresionDocumentos.aspx?Tipo=HSN&Format=1&Id=" + HttpUtility.JavaScriptStringEncode(Request.QueryString["IdDetail"]);            
            String sbScript = "window.open('" + urlSession + "', 'Shipping Notice History', 'width=800,height=300,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');";         
            ClientScript.RegisterStartupScript(this.GetType(),"script", sbScript, true);
        }

        //Para el nombre del usuario que modifico
        public void onRowDataBound(object sender, GridRowEventArgs e)
        {
            GroupsBLL GroupsBLL = new GroupsBLL(getLoginInfo());
            GroupsFinder GroupsFinder = new GroupsFinder();

            UserFinder UserFinder = new UserFinder();
            UserBLL UserBLL = new UserBLL(getLoginInfo());
            // Cell 1 holds the login of the user who made the change.
            UserFinder.Login = e.Row.Cells[1].Text;
            IList<User> lstUser = UserBLL.SelectByLogin(UserFinder);

            // The first matching user's name replaces the login; if no user matches, the login
            // stays visible.
            if (lstUser.Count > 0)
            {
                e.Row.Cells[1].Text = lstUser.First().Name;
            }
            
        }
    }
}
