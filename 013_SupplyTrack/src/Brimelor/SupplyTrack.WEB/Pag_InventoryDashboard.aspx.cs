using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.WEB.UserControls;
using Dundas.Charting.WebControl;
using SupplyTrack.WEB.CustomControls;

namespace SupplyTrack.WEB.Forms
{
	/// <summary>
	/// The InventoryDashboard page used to show the stocks of a Part or a Model in a Supplier or Customer.
	/// </summary>
	public partial class Pag_InventoryDashboard : SupplyTrackPage
	{
		protected bool IsPartSupplier
		{
			get { return this.rblPartSupplierModelCustomer.SelectedValue == "0"; }
			set
			{
				this.rblPartSupplierModelCustomer.SelectedValue = value ? "0" : "1";
				this.changeSupplierPartCustomerModel();
			}
		}

		#region "Events"
		/// <summary>
		/// Loads the page. In full screen mode it fills the filters from the query string and updates the dashboard.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_Load(object sender, EventArgs e)
		{
			try
			{
				this.lblMessages.Text = string.Empty;
				if (!this.IsPostBack)
				{
					this.setSecuritySettings();
					if (Request.QueryString["fullscreen"] != null && Request.QueryString["fullscreen"].Equals("1"))
					{
						this.btnExitFullScreen.Visible = true;
						this.btnFullScreen.Visible = false;
						this.IsPartSupplier = bool.Parse(Request.QueryString["IsPart"] ?? true.ToString());
						if (Request.QueryString["IdSupplierCustomer"] != null) this.seSupplierCustomer.ValidateAndFill(int.Parse(Request.QueryString["IdSupplierCustomer"]));
						if (Request.QueryString["IdPartModel"] != null) this.spmPartModel.ValidateAndFill(int.Parse(Request.QueryString["IdPartModel"]));
						if (Request.QueryString["IdEntity"] != null) this.seEntity.ValidateAndFill(int.Parse(Request.QueryString["IdEntity"]));
						if (this.seSupplierCustomer.ObjectId > 0 && this.spmPartModel.ObjectId > 0 && this.seEntity.ObjectId > 0)
						{
							this.btnUpdate_Click(this, EventArgs.Empty);
							ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "CollapsableClick('divFilterOptions', 'hdnFilterCollapsed', 'imgFilterArrow');", true);
						}
					}
				}
			}
			catch (SupplyTrackValidationException ex)
			{
				this.lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
			}
		}

		/// <summary>
		/// Sets the control visibility and readonly/disabled properties depending on the current context.
		/// </summary>
		private void setSecuritySettings()
		{
			SecurityBLL securityBLL = new SecurityBLL(SupplyTrackPage.getLoginInfo());
			if (!securityBLL.IsInRole("1166")) Response.Redirect("~/Formas/noacceso.aspx" + (this.PopUp ? "?MasterType=pop" : string.Empty), true);
		}

		/// <summary>
		/// Called when the user clicks on a dashboard series item or on a location link of the main grid.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void btnShowDashboardLocation_Click(object sender, EventArgs e)
		{
			try
			{
				// Set the dashboard finder objects.
				int intIdLocation, intIdPartModel, intIdSupplierCustomer, intSelectedIndex;
				string strIdSeries = Request.Params[this.postEventArgumentID];
				string[] strIds;
				InventoryDashboardFinder dashboardFinder = new InventoryDashboardFinder();

                if (!string.IsNullOrEmpty(strIdSeries))
                {
                    strIds = strIdSeries.Split(',');
                    if (strIds.Length == 5)
                    {
                        
                        if (int.TryParse(strIds[0], out intIdLocation) && intIdLocation > 0 &&
                            int.TryParse(strIds[1], out intIdPartModel) && intIdPartModel > 0 &&
                            int.TryParse(strIds[2], out intIdSupplierCustomer) && intIdSupplierCustomer > 0 &&
                            !string.IsNullOrEmpty(strIds[3]) &&
                            int.TryParse(strIds[4], out intSelectedIndex) && intSelectedIndex >= 0)
                        {
                            dashboardFinder.IdLocation = intIdLocation;
                            dashboardFinder.IdPartModel = intIdPartModel;
                            dashboardFinder.IdSupplierCustomer = intIdSupplierCustomer;
                            this.createLocationDashboard(dashboardFinder, strIds[3], intSelectedIndex);
                        }
                    }
                }
			}
			catch (SupplyTrackValidationException ex)
			{
				this.lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
			}
		}

		/// <summary>
		/// Called when each row of the main grid is bound. Adds the location drill down command to the row link.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void grdDashboardGeneral_RowDataBound(object sender, GridViewRowEventArgs e)
		{
			try
			{
				GridViewRow gvrow = e.Row;
				InventoryDashboard item = gvrow.DataItem as InventoryDashboard;
				if (gvrow.RowType == DataControlRowType.DataRow)
				{
					if (item.Stock > 0)
					{
                        HtmlAnchor aLocation = gvrow.FindControl("aLocation") as HtmlAnchor;
                        aLocation.Attributes["onclick"] = this.createLocationDrillDownCommand(item, "PieChart", gvrow.RowIndex);
					}
				}
			}
			catch (SupplyTrackValidationException ex)
			{
				this.lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
			}
		}

		/// <summary>
		/// Method executed when the select option selection changes. It changes the Supplier / Customer and Part / Model select control text.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void rblPartSupplierModelCustomer_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				this.changeSupplierPartCustomerModel();
				if (this.seSupplierCustomer.ObjectId > 0) this.seSupplierCustomer.Clear();
			}
			catch (SupplyTrackValidationException ex)
			{
				this.lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
			}
		}

		/// <summary>
		/// Method executed when the Supplier / Customer is manually entered and validated.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void seSupplierCustomer_Validated(object sender, SupplyTrackSearchControlEventArgs<Entidad> e)
		{
			try
			{
				Entidad supplyTrackObject = e.SupplyTrackObject;
				if (e.Exception == null && e.ObjectFound)
				{
					if (this.spmPartModel.ObjectId > 0 && supplyTrackObject.IdEntidad != this.spmPartModel.SupplyTrackObject.IdSupplierCustomer) this.spmPartModel.Clear();
					if (this.IsPartSupplier)
					{
						this.spmPartModel.FilterParameters["IdProveedor"] = supplyTrackObject.IdEntidad;
						this.spmPartModel.FilterParameters["IdCliente"] = -1;
					}
					else
					{
						this.spmPartModel.FilterParameters["IdCliente"] = supplyTrackObject.IdEntidad;
						this.spmPartModel.FilterParameters["IdProveedor"] = -1;
					}
				}
				else
				{
					if (e.Exception != null) this.lblMessages.Text = this.getSupplyTrackErrorMessage(e.Exception.Message);
					else
					{
						if (this.IsPartSupplier) this.lblMessages.Text = Resources.Errors.SupplierNotFound;
						else this.lblMessages.Text = Resources.Errors.CustomerNotFound;
					}
				}
			}
			catch (SupplyTrackValidationException ex)
			{
				this.lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
			}
		}

		/// <summary>
		/// Method executed when the Supplier / Customer is cleared.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void seSupplierCustomer_Cleared(object sender, EventArgs e)
		{
			try
			{
				if (this.IsPartSupplier) this.spmPartModel.FilterParameters["IdProveedor"] = -1;
				else this.spmPartModel.FilterParameters["IdCliente"] = -1;
				this.spmPartModel.Clear();
			}
			catch (SupplyTrackValidationException ex)
			{
				this.lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
			}
		}

		/// <summary>
		/// Method called when the Part / Model is validated.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void spmPartModel_Validated(object sender, SupplyTrackSearchControlEventArgs<Objects.ParteModelo> e)
		{
			try
			{
				if (e.Exception != null || !e.ObjectFound)
				{
					if (e.Exception != null) this.lblMessages.Text = this.getSupplyTrackErrorMessage(e.Exception.Message);
					else this.lblMessages.Text = this.IsPartSupplier ? Resources.Errors.PartNotFound : Resources.Errors.ModelNotFound;
				}
			}
			catch (SupplyTrackValidationException ex)
			{
				this.lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
			}
		}

		/// <summary>
		/// Method executed when the update button is clicked. Loads the information.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void btnUpdate_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.IsPostBack && !this.IsValid) return;
				this.loadInformation();
				// Show the main div.
				this.divDashboard.Style.Remove("display");
			}
			catch (SupplyTrackValidationException ex)
			{
				this.lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
			}
		}

		/// <summary>
		/// Event of the button Clear Fields.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void btnClearFields_Click(object sender, EventArgs e)
		{
			try
			{
				this.seSupplierCustomer.Clear();
				this.spmPartModel.Clear();
				this.seEntity.Clear();
			}
			catch (SupplyTrackValidationException ex)
			{
				this.lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
			}
		}
		#endregion

		#region "Methods"
		
		/// <summary>
		/// Loads the inventory information and populates the dashboard.
		/// </summary>
		private void loadInformation()
		{
			LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
			InventoryDashboardBLL inventoryDashboardBLL = new InventoryDashboardBLL(loginInfo);
			InventoryDashboardFinder dashboardFinder = this.getDashboardFinder();
			try
			{
                dashboardFinder.Culture = loginInfo.Culture;
				this.createMainDashboard((List<Objects.InventoryDashboard>)inventoryDashboardBLL.Select(dashboardFinder) ?? new List<Objects.InventoryDashboard>());
				this.divMainDashboardTitle.InnerHtml = this.createMainDashboardTitle();
			}
			catch (SupplyTrackValidationException ex)
			{
				this.lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
			}
		}

        /// <summary>
        /// Gets the main dashboard title.
        /// </summary>
        private string createMainDashboardTitle()
        {
            string result = string.Empty;

            result += (this.IsPartSupplier ? Resources.SupplyTrack.Part : Resources.SupplyTrack.Model) + ": ";
			result += this.spmPartModel.SupplyTrackObject != null ? this.spmPartModel.SupplyTrackObject.NumeroCompania + " / " + this.spmPartModel.SupplyTrackObject.Description : string.Empty;
            result += "<br />";
			result += Resources.SupplyTrack.LocationsOfEntity + ": " + (this.seEntity.SupplyTrackObject != null ? this.seEntity.SupplyTrackObject.NumeroEntidad + " / " + 
				(!string.IsNullOrEmpty(this.seEntity.SupplyTrackObject.NombreCorto) ? this.seEntity.SupplyTrackObject.NombreCorto.Trim() : this.seEntity.SupplyTrackObject.RazonSocial.Trim()) : string.Empty);
			return result;
        }
		#region "Main Dashboard Methods"
        /// <summary>
        /// Creates, reates and assigns the values to the main dashboard and to the main dashboard grid.
        /// </summary>
		/// <param name="inventoryDashboardGeneralResults">The list of the items to add to the dashboard</param>
        private void createMainDashboard(List<Objects.InventoryDashboard> inventoryDashboardGeneralResults)
        {
            Series columnChartSeries = this.crtMainDashboard.Series["ColumnChart"];
            Series pieChartSeries = this.crtMainDashboard.Series["PieChart"];

            double dblMaxValue = 0;
            columnChartSeries.Points.Clear();
            pieChartSeries.Points.Clear();

            this.grdDashboardGeneral.SelectedIndex = -1;

            foreach (InventoryDashboard inventoryDashboardItem in inventoryDashboardGeneralResults)
            {
                // Add the new point.
                DataPoint newColumnPoint = new DataPoint(inventoryDashboardItem.IdLocation, (double)inventoryDashboardItem.Stock);
                newColumnPoint.AxisLabel = inventoryDashboardItem.LocationNumber;
                newColumnPoint.ToolTip = inventoryDashboardItem.LocationNumber + " / " + inventoryDashboardItem.LocationDescription + "\n" + inventoryDashboardItem.Stock.ToString("N3") + " " + inventoryDashboardItem.CUM;
                if (inventoryDashboardItem.Stock > 0) newColumnPoint.LegendHref = newColumnPoint.Href = this.createLocationDrillDownCommand(inventoryDashboardItem, null, -1);
                DataPoint newPiePoint = newColumnPoint.Clone();
                newPiePoint.AxisLabel = string.Empty;
                newPiePoint.LegendText = inventoryDashboardItem.LocationNumber;
                columnChartSeries.Points.Add(newColumnPoint);
                pieChartSeries.Points.Add(newPiePoint);

                if ((double)inventoryDashboardItem.Stock > dblMaxValue) dblMaxValue = (double)inventoryDashboardItem.Stock;
            }

            if (dblMaxValue > 0) this.crtMainDashboard.ChartAreas["ColumnChart"].AxisY.Maximum = dblMaxValue * 1.05;
            else this.crtMainDashboard.ChartAreas["ColumnChart"].AxisY.Maximum = 100;

            // Bind the grid.
            this.grdDashboardGeneral.DataSource = inventoryDashboardGeneralResults;
            this.grdDashboardGeneral.DataBind();
            if (pieChartSeries.Points.Count > 0)
            {
                pieChartSeries.Points[0]["Exploded"] = "True";
                this.hdnPreviousExplodedIndex.Value = "0";
                InventoryDashboardFinder finder = new InventoryDashboardFinder();
                finder.IdLocation = inventoryDashboardGeneralResults[0].IdLocation;
                finder.IdPartModel = inventoryDashboardGeneralResults[0].IdPartModel;
                finder.IdSupplierCustomer = inventoryDashboardGeneralResults[0].IdSupplierCustomer;
                this.createLocationDashboard(finder, "PieChart", 0);
            }
		}

		#endregion
		#region "Location Dashboard Methods"
        /// <summary>
        /// Creates, reates and assigns the values to the location dashboard and to the location dashboard grid.
        /// </summary>
        /// <param name="dashboardFinder">The finder containing the Location, Part/Model, and Supplier/Customer ids.</param>
        /// <param name="seriesName">The series name of the dashboard control where the click was done.</param>
        /// <param name="pointIndex">The point index of the series points.</param>
        private void createLocationDashboard(InventoryDashboardFinder dashboardFinder, string seriesName, int pointIndex)
        {
			LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
			InventoryDashboardBLL inventoryDashboardBLL = new InventoryDashboardBLL(loginInfo);
            List<InventoryDashboard> inventoryDashboardItems = null;
            try
            {
                dashboardFinder.Culture = loginInfo.Culture; // Guard the user's culture.
                inventoryDashboardItems = (List<InventoryDashboard>)inventoryDashboardBLL.Select(dashboardFinder); // Get the dashboard results.
			}
			catch (SupplyTrackValidationException ex)
			{
				this.lblMessages.Text = this.getSupplyTrackErrorMessage(ex.Message);
			}
            if (inventoryDashboardItems != null)
            {
                double dblMaxValue = 0;
                Series columnChartSeries = this.crtDashboardLocation.Series["ColumnChart"];
                Series pieChartSeries = this.crtDashboardLocation.Series["PieChart"];
                columnChartSeries.Points.Clear();
                pieChartSeries.Points.Clear();

				this.divDashboardLocationTitle.InnerHtml = this.createLocationDashboardTitle(inventoryDashboardItems[0]);

                // Start to create each point of the blackboard.
                foreach (InventoryDashboard inventoryDashboardItem in inventoryDashboardItems)
                {
                    // Add the new point.
                    DataPoint newColumnPoint = new DataPoint(inventoryDashboardItem.IdStatusWMS, (double)inventoryDashboardItem.Stock);
                    newColumnPoint.AxisLabel = inventoryDashboardItem.StatusWMS;
                    newColumnPoint.ToolTip = inventoryDashboardItem.StatusWMS + "\n" + inventoryDashboardItem.Stock.ToString("N3") + " " + inventoryDashboardItem.CUM;
                    DataPoint newPiePoint = newColumnPoint.Clone();
                    newPiePoint.AxisLabel = string.Empty;
                    newPiePoint.LegendText = inventoryDashboardItem.StatusWMS;
                    columnChartSeries.Points.Add(newColumnPoint);
                    pieChartSeries.Points.Add(newPiePoint);

                    if ((double)inventoryDashboardItem.Stock > dblMaxValue) dblMaxValue = (double)inventoryDashboardItem.Stock;
                }

                if (dblMaxValue > 0) this.crtDashboardLocation.ChartAreas["ColumnChart"].AxisY.Maximum = dblMaxValue * 1.05;
                else this.crtDashboardLocation.ChartAreas["ColumnChart"].AxisY.Maximum = 100;

                // Bind the grid.
                this.grdDashboardLocation.DataSource = inventoryDashboardItems;
                this.grdDashboardLocation.DataBind();

				this.explodePieChartSector(this.crtMainDashboard.Series["PieChart"], int.Parse(this.hdnPreviousExplodedIndex.Value), pointIndex);
			}
        }

		/// <summary>
		/// Gets the location dashboard title.
		/// </summary>
		/// <param name="dashboardItem">One dahsboard item from the collection to get the location info from.</param>
		private string createLocationDashboardTitle(InventoryDashboard dashboardItem)
		{
			string result = string.Empty;

			result += (this.IsPartSupplier ? Resources.SupplyTrack.Part : Resources.SupplyTrack.Model) + ": ";
			result += this.spmPartModel.SupplyTrackObject != null ? this.spmPartModel.SupplyTrackObject.NumeroCompania + " / " + this.spmPartModel.SupplyTrackObject.Description : string.Empty;
			result += "<br />";
			result += Resources.SupplyTrack.Location + ": " + dashboardItem.LocationNumber + " / " + dashboardItem.LocationDescription;

			return result;
		}

		/// <summary>
		/// Explodes on click the pie chart sector. It's called when a location or status changes to refresh the pie chart appearance.
		/// </summary>
		/// <param name="previousExplodedIndex"></param>
		/// <param name="pointIndex"></param>
		private void explodePieChartSector(Series series, int previousExplodedIndex, int pointIndex)
		{
			// Set back in non explodable.
			if (previousExplodedIndex >= 0) series.Points[previousExplodedIndex]["Exploded"] = "False";
			// Explode the desired point.
			if (pointIndex >= 0)
			{
				series.Points[pointIndex]["Exploded"] = "True";
				this.hdnPreviousExplodedIndex.Value = pointIndex.ToString();
				if (pointIndex < this.grdDashboardGeneral.Rows.Count) this.grdDashboardGeneral.SelectedIndex = pointIndex;
			}
		}
		#endregion
		#region "Drill Down Methods"
		/// <summary>
		/// Helper function tht creates a location drill down command to be added on a dashboard series item.
		/// <returns>A string with the command to assign to the Href or OnClick property of the series point.</returns>
		/// </summary>
		private string createLocationDrillDownCommand(InventoryDashboard dashboardItem, string seriesName, int pointIndex)
		{
			string result = string.Empty;
			if (dashboardItem != null)
			{
                result = "javascript:__doPostBack('" +
					this.btnShowDashboardLocation.UniqueID + "', '" + dashboardItem.IdLocation + "," + dashboardItem.IdPartModel + 
					"," + dashboardItem.IdSupplierCustomer + "," + (string.IsNullOrEmpty(seriesName) ? "#SER" : seriesName) + "," +
					(pointIndex < 0 ? "#INDEX" : pointIndex.ToString()) + "');";
			}
			return result;
		}
		#endregion
		#region "Generic Methods"
		/// <summary>
		/// Helper function that creates the dashboard finder from the selected filters.
		/// </summary>
		private InventoryDashboardFinder getDashboardFinder()
		{
			return new InventoryDashboardFinder { IdEntity = this.seEntity.ObjectId, IdPartModel = this.spmPartModel.ObjectId, IdSupplierCustomer =  this.seSupplierCustomer.ObjectId };
		}

		/// <summary>
		/// Changes the title of the SupplierCustomer and Part/Model controls according to the optiones selected in the select option radio buttons.
		/// </summary>
		private void changeSupplierPartCustomerModel()
		{
			if (this.IsPartSupplier)
			{
				this.seSupplierCustomer.Type = SupplyTrackEntityType.Supplier;
				this.spmPartModel.Type = SupplyTrackSearchPartModelType.Part;
				this.seSupplierCustomer.ReferenceNumberLabelText = Resources.SupplyTrack.Supplier;
				this.spmPartModel.ReferenceNumberLabelText = Resources.SupplyTrack.Part;
			}
			else
			{
				this.seSupplierCustomer.Type = SupplyTrackEntityType.Customer;
				this.spmPartModel.Type = SupplyTrackSearchPartModelType.Model;
				this.seSupplierCustomer.ReferenceNumberLabelText = Resources.SupplyTrack.Customer;
				this.spmPartModel.ReferenceNumberLabelText = Resources.SupplyTrack.Model;
			}
		}
		#endregion
		#endregion
	}
}
