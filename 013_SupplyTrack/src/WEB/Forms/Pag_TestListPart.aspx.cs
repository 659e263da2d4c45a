/*
 * Loads the region list for the session culture on every request without binding it, and on Apply
 * binds the ids exposed by the PartModel control's ListIdParts into the list box.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Dundas.Gauges.WebControl;
using SupplyTrack.Shared.Exceptions;
using SupplyTrack.WEB.Configurations;
using SupplyTrack.Objects;
using System.Collections.Generic;
using SupplyTrack.DAL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_TestListPart :System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            IList<Region> Regiones = new List<Region>();

            RegionDAL daoRegion = new RegionDAL();

            Region regfilter = new Region();
            // Session Culture must be set; a missing entry makes ToString throw.
            regfilter.Culture = Session["Culture"].ToString();
            Regiones = daoRegion.SelectRegiones(regfilter);
        }
        protected void btnApply_Click(object sender, EventArgs e)
        {
            // DataBind runs right after assigning the source, so the list shows the ids current at
            // this postback.
            this.listIds.DataSource = this.PartModel.ListIdParts;
            this.listIds.DataBind();
        }
    }
}
