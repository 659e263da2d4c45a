/*
 * Loads a ships popup once, on the first request. A ShipFinder with no criteria set is passed to
 * ShipBLL, and the grid is optionally narrowed to names beginning with filterParam. The rows are
 * then bound using the session login's culture. Business-layer validation errors are written to
 * lblMessages instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obout.Grid;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Resources;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects.Others;
using SupplyTrack.WEB.Scripts;
using Obout.Interface;
using System.Data;




namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchShip : SupplyTrackPage
    {
        /// <summary>
        /// Postbacks skip the load, so the ship query runs only when the popup is first requested.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                loadGridShips();
            }
        }

        /// <summary>
        /// Loads the grid with the ships.
        /// </summary>
        private void loadGridShips()
        {
            LoginInfo Li = getLoginInfo();

            ShipFinder shipFind = new ShipFinder();
            IList<Ship> ships = null;
            ShipBLL shipLogic = new ShipBLL(Li);

            try
            {
                ships = shipLogic.Select(shipFind);
                // Single quotes are doubled so the value cannot end the literal early; filterParam
                // O'K becomes Name like 'O''K%'.
                if (Request.QueryString["filterParam"] != null)
                    this.grdShip.FilterExpression = "Name like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                FillObjects.FillOboutGrid(grdShip,ships, Li.Culture);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
