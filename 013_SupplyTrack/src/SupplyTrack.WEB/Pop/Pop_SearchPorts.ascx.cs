/*
 * Fills a ports popup on its first load. The user's culture goes into a PortFinder and PortBLL
 * returns the ports. An optional filterParam narrows the grid to names starting with it, and
 * FillOboutGrid binds the rows. Postbacks do nothing, and validation errors appear in lblMessages.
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

namespace SupplyTrack
{
    /// <summary>
    /// The kind of port popup.
    /// </summary>
    public partial class Pop_SearchPorts : SupplyTrackPage
    {
        /// <summary>
        /// Initializes the page.
        /// </summary>
        /// <param name="sender">Calling object.</param>
        /// <param name="e">Event arguments.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                loadGridPorts();
            }
        }

        /// <summary>
        /// Fills the grid of ports.
        /// </summary>
        private void loadGridPorts()
        {
            LoginInfo li = getLoginInfo();
            PortFinder portFinder = new PortFinder();
            IList<Port> ports = null;
            PortBLL portLogic = new PortBLL(li);


            portFinder.Culture = li.Culture;

            try
            {
                ports = portLogic.Select(portFinder);
                // Single quotes are doubled so the value stays inside the literal; filterParam
                // O'Ha gives Name like 'O''Ha%', a prefix match.
                if (Request.QueryString["filterParam"] != null)
                    this.grdPorts.FilterExpression = "Name like '" + Request.QueryString["filterParam"].Replace("'", "''") +"%'";
                FillObjects.FillOboutGrid(grdPorts, ports, li.Culture);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
