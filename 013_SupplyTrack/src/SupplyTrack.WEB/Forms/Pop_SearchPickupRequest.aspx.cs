/*
 * Loads the logged-in company's pickup requests into the Obout grid, optionally narrowed to IDs
 * starting with the filterParam query-string value. Validation failures from the search are shown
 * in lblMessages instead.
 */
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System;
using Obout.Grid;
using System.Collections.Generic;

namespace SupplyTrack.WEB.Forms
{
	public partial class Pop_SearchPickupRequest : SupplyTrackPage
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			try
			{
				LoginInfo LoggedCompany = SupplyTrackPage.getLoginInfo();

				PickupRequestFinder SearchCriteria = new PickupRequestFinder();

				// The company ID is the only criterion set on the finder, so the search is scoped
				// to the logged-in company.
				SearchCriteria.IdCompany = LoggedCompany.IdCompany;
				PickupRequestBLL PickupRequestBLL = new PickupRequestBLL(LoggedCompany);
				IList<PickupRequest> List = new List<PickupRequest>();
				List = PickupRequestBLL.SearchPickupRequest(SearchCriteria);

				if (Request.QueryString["filterParam"] != null)
				{
					// Doubling single quotes keeps the value inside the LIKE literal, and the
					// trailing % makes this a prefix match: filterParam 12 gives IdPickupRequest
					// like '12%'.
					grdPickupRequest.FilterExpression = "IdPickupRequest like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
				}

				SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdPickupRequest, List, LoggedCompany.Culture);
			}
			catch (SupplyTrackValidationException ex)
			{
				lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
			}
		}
	}
}
