/*
 * Search control for warehouse withdrawals that wires a client-side button to open a search
 * pop-up. It resolves a withdrawal either by id or by reference number, scoped to the current
 * login's company and culture. Both lookups go through one helper that queries the withdrawal
 * business layer and accepts at most one match. Fill then copies the found withdrawal into the
 * date label and number textbox and stores it, with its id, in ObjectId and SupplyTrackObject.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;

using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects.Constants;
using SupplyTrack.WEB.UserControls.interfaces;

using Brimelor.Shared.Exceptions;
using SupplyTrack.Reports.Stored.Internal;




using Brimelor.Shared.Converters;

namespace SupplyTrack.WEB.UserControls
{
	public partial class SupplyTrackSearchWWithdrawal : SupplyTrackSearchControl<WWithdrawal, WWithdrawalFinder>
	{
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
		}

		protected override void LoadChildControlsAttributes()
		{
			base.LoadChildControlsAttributes();
			string SearchUrl = string.Empty;
			string paramsPopUp = GetPopUpParametersString();
			// Builds the pop-up URL, passing the ValidateButton's UniqueID as controlClientId and
			// appending extra pop-up parameters only when they are non-empty; e.g. parameters
			// "a=1" give ".../Pop_SearchWWithdrawal.aspx?controlClientId=<id>&a=1".
			SearchUrl = SearchUrl + ResolveUrl("~/WEB/Forms/Pop_SearchWWithdrawal.aspx") +
				"?controlClientId=" + ValidateButton.UniqueID +
				((paramsPopUp != string.Empty) ? "&" + paramsPopUp : string.Empty);
            // Wraps the URL in a JavaScript call whose filterParam is read from the reference
            // textbox in the browser at click time, not at render time; an empty textbox adds no
            // filterParam.
            SearchUrl = "searchSupplyTrackObject('" + SearchUrl + "' + (($('#" + txtReferenceNumber.ClientID + "').val() != '') ? ('&filterParam=' + $('#" + txtReferenceNumber.ClientID + "').val()) : '')" + ", 'searchWWithdrawal', '750', '500')";

			// The base's SearchButtonOnClientClick script runs first, then the pop-up call.
			SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + SearchUrl);
		}

		/// <summary>
		/// obtiene el objeto tipo WWithdrawal
		/// </summary>
		/// <returns></returns>
		protected override WWithdrawal GetSupplyTrackObject(int idWWithdrawal)
		{
			WWithdrawal WWithdrawal = null;
			LoginInfo li = GetLoginInfo();
			// Starts from the base's finder and narrows it to this id plus the login's culture and
			// company.
			WWithdrawalFinder WWithdrawalFinder = GetFinder();
			WWithdrawalFinder.Culture = li.Culture;
			WWithdrawalFinder.IdWWithdrawal = idWWithdrawal;
			WWithdrawalFinder.IdCompany = li.IdCompany;

			WWithdrawal = findWWithdrawal(WWithdrawalFinder);
			return WWithdrawal;
		}

		/// <summary>
		/// obtiene el objeto tipo WWithdrawal
		/// </summary>
		/// <returns></returns>
		protected override WWithdrawal GetSupplyTrackObject(string referenceNumber)
		{
			WWithdrawal WWithdrawal = null;
			// Same narrowing as the id overload, but filters by the typed reference number
			// instead.
			WWithdrawalFinder WWithdrawalFinder = GetFinder();
			LoginInfo li = GetLoginInfo();
			WWithdrawalFinder.Culture = li.Culture;
			WWithdrawalFinder.Number = referenceNumber;
            WWithdrawalFinder.IdCompany = li.IdCompany;
            				
			WWithdrawal = findWWithdrawal(WWithdrawalFinder);
			return WWithdrawal;
		}

        private WWithdrawal findWWithdrawal(WWithdrawalFinder finder)
        {
            LoginInfo li = GetLoginInfo();
            WWithdrawal wwithdrawal = null;
            try
            {
                IList<WWithdrawal> lstWWithdrawal = null;
				WWithdrawalBLL wwithdrawalBLL = new WWithdrawalBLL(li);
                lstWWithdrawal = wwithdrawalBLL.Select(finder);
                // Exactly one match is returned; two or more throw a validation exception; an
                // empty or null list leaves the result null.
                if (lstWWithdrawal != null && lstWWithdrawal.Count == 1)
                    wwithdrawal = lstWWithdrawal[0];
                else if (lstWWithdrawal != null && lstWWithdrawal.Count > 1)
                    throw new SupplyTrackValidationException(Resources.Errors.SeveralWarehouseWithdrawalsWithTheSameNumberFound);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return wwithdrawal;
        }

		public override void Fill(WWithdrawal wwithdrawal)
		{
			// A null argument throws instead of clearing the fields.
			if (wwithdrawal != null)
			{
				lblDate.Text = wwithdrawal.Date.ToString();
				txtReferenceNumber.Text = wwithdrawal.Number;

				ObjectId = wwithdrawal.IdWWithdrawal;
				SupplyTrackObject = wwithdrawal;
			}
			else
				throw new System.ArgumentNullException("The invoice can't be null.");
		}

		protected override void ClearData()
		{
			// Only the date label is reset here; the reference textbox keeps its text.
			lblDate.Text = string.Empty;
		}
	}
}
