/*
 * Popup page that lists max/min events for the user's company and culture in an Obout grid on
 * every request, postbacks included. An optional filterParam query value narrows the grid to
 * events whose IdMaxMinEvent starts with that value. Validation errors are shown in lblMessages
 * instead of the grid data.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchMaxMinEvent : SupplyTrackPage
    {
        #region Page Load
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();

                MaxMinEventFinder finder = new MaxMinEventFinder();
                finder.IdCompany = loginInfo.IdCompany;
                finder.Culture = loginInfo.Culture;
                MaxMinEventBLL MaxMinEventBLL = new MaxMinEventBLL(loginInfo);

                IList<MaxMinEvent> MaxMinEvent = MaxMinEventBLL.SearchMaxMinEvent(finder);

                if (Request.QueryString["filterParam"] != null)
                {
                    // Doubling single quotes keeps the value inside the filter's string literal,
                    // and the trailing % makes it a prefix match: filterParam "12" gives
                    // "IdMaxMinEvent like '12%'".
                    grdMaxMinEvent.FilterExpression = "IdMaxMinEvent like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                }

                //Funcion que mapea un IList a un grid de tipo OBOUT-GRID
                FillObjects.FillOboutGrid(grdMaxMinEvent, MaxMinEvent, loginInfo.Culture);


            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion
    }
}
