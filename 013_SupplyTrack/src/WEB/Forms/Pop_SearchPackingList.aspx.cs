/*
 * Shows a grid of packing lists for picking one. On first load it applies the session culture to
 * the thread and queries PackingListBLL with a finder built from the query string. It also sets an
 * optional prefix filter on the grid before filling it, and shows validation failures in
 * lblMessages.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using System.Resources;
using System.Configuration;
using System.Reflection;
using System.Threading;
using System.Globalization;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchPackingList : SupplyTrackPage
    {
        protected ResourceManager locRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);

            locRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            if (!IsPostBack)
            {
                loadGridPackingList();
            }
        }

        private void loadGridPackingList()
        {
            LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
            PackingListBLL oBLL = new PackingListBLL(lInfo);
            Objects.PackingListFinder oFinder = new Objects.PackingListFinder();

            // A missing idLocation becomes -1. A value that is present must be numeric or
            // int.Parse throws.
            oFinder.IdDestinationLocation = int.Parse(Request.QueryString["idLocation"] ?? "-1");
            // Only whether a WMS parameter is present matters; its value is ignored.
            oFinder.PendingForWMS = (Request.QueryString["WMS"] != null);
            oFinder.Culture = lInfo.Culture;

            IList<PackingList> lstPackingList = new List<PackingList>();

            try
            {
                lstPackingList = oBLL.Select(oFinder);
                if (Request.QueryString["filterParam"] != null)
                    grdPackingList.FilterExpression = "EquipmentNumber like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
                Objects.Others.FillObjects.FillOboutGrid(this.grdPackingList, lstPackingList, lInfo.Culture);
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

    }
}
