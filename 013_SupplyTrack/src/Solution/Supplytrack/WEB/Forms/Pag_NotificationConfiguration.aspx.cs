using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Data;
using SupplyTrack.Objects.Others;
using Obout.Grid;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Page used to configure the notifications
    /// </summary>
    public partial class Pag_NotificationConfiguration : SupplyTrackPage
    {
        public const int grid_IdEvent_index = 0;
        public const int grid_HasNotification_index = 1;
        public const int grid_Event_index = 2;
        public const int grid_DocumentType_index = 3;
        public const int grid_btnOpenPop_index = 4;

        /// <summary>
        /// Method that is executed when the page is loaded
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadEvents();
            }
        }

        /// <summary>
        /// Method used to load the information in the grid
        /// </summary>
        private void LoadEvents()
        {
            LoginInfo loginInfo = getLoginInfo();
            BusinessEventBLL bll = new BusinessEventBLL(loginInfo);
            BusinessEventFinder finder = new BusinessEventFinder();
            finder.Culture = loginInfo.Culture;
            IList<BusinessEvent> allEvents = bll.SelectBusinessEventForNotifications(finder: finder);
            FillObjects.FillOboutGrid(obgrdEvents, allEvents, loginInfo.Culture);
        }


        /// <summary>
        /// Method used to set the behaviour of the Rows depending if there is a configuration for the Businessevent
        /// </summary>
        protected void obgrdEvents_DataBound(object sender, GridRowEventArgs e)
        {
            if (e.Row.RowType == GridRowType.DataRow)
            {
                DataRowView drv = e.Row.DataItem as DataRowView;

                int IdBusinessEvent = int.Parse(e.Row.Cells[grid_IdEvent_index].Text);
                bool hasNotifiction = bool.Parse(e.Row.Cells[grid_HasNotification_index].Text);

                Button btnOpenPop = (Button)e.Row.Cells[grid_btnOpenPop_index].FindControl("btnNotification");
                btnOpenPop.Attributes.Add("onclick", "javascript:window.open('Pop_Notifications.aspx?IdEvent=" + IdBusinessEvent + "','NotificationConfiguration','width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=no');");

                if (hasNotifiction)
                    btnOpenPop.CssClass = "LinkEventsNotificationsGrid";               
                else
                    btnOpenPop.CssClass = "LinkAddGrid";
            }

        }

    }
}
