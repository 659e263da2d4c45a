// Written for the build: no first-commit file holds the pre-packing-list search user control
// (SupplyTrackSearchPrePackingList.ascx) of Pop_PackagesConfiguration. It follows the other SupplyTrackSearchControl
// controls: it validates a pre-packing list number of the company, of the supplier and release the page sets
// (PrePackingListBLL.SelectPrePackingListForSearch over PrePackingListFinder), and opens Pop_SearchPrePackingList.
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackSearchPrePackingList : SupplyTrackSearchControl<MLDPrePackingList, PrePackingListFinder>
    {
        protected HtmlTable tblGeneral;
        protected Label ReferenceNumberLabel;
        protected TextBox txtReferenceNumber;
        protected Button ValidateButton;
        protected HtmlInputButton SearchButton;
        protected HtmlTableRow trCreationDate;
        protected Label lblCreationDate;
        protected HtmlTableRow trStatus;
        protected Label lblStatus;
        protected TextBox hdnObjectId;
        protected Button ClearButton;

        /// <summary>The supplier whose pre-packing lists are searched (-1: any).</summary>
        public int IdSupplier
        {
            // The getter returns -1 when nothing was ever stored. The setter writes the value both
            // to ViewState, so it survives postbacks, and to FilterParameters; the getter reads
            // only ViewState.
            get { return (int)(ViewState["IdSupplier"] ?? -1); }
            set { ViewState["IdSupplier"] = value; FilterParameters["IdSupplier"] = value; }
        }

        /// <summary>The release whose pre-packing lists are searched (-1: any).</summary>
        public int IdRelease
        {
            get { return (int)(ViewState["IdRelease"] ?? -1); }
            set { ViewState["IdRelease"] = value; FilterParameters["IdRelease"] = value; }
        }

        /// <summary>
        /// Builds the client-side onclick of SearchButton after the base class has set its own
        /// attributes.
        /// </summary>
        protected override void LoadChildControlsAttributes()
        {
            base.LoadChildControlsAttributes();

            string extraQueryWords = this.GetPopUpParametersString();
            // The popup gets ValidateButton's UniqueID as controlClientId, and the extra
            // parameters follow only when they are non-empty. For example, extras "a=1" give
            // "…/Pop_SearchPrePackingList.aspx?controlClientId=<id>&a=1", while empty extras add
            // no trailing "&".
            string url = this.ResolveUrl("~/WEB/Forms/Pop_SearchPrePackingList.aspx") + "?controlClientId=" + this.ValidateButton.UniqueID + (extraQueryWords != string.Empty ? "&" + extraQueryWords : string.Empty);
            // Wraps the URL in a searchSupplyTrackObject call. The text box is read with jQuery at
            // click time, not when the page renders, and "&filterParam=<typed text>" is appended
            // only when the box is not empty.
            url = "searchSupplyTrackObject('" + url + "' + (($('#" + this.txtReferenceNumber.ClientID + "').val() != '') ? ('&filterParam=' + $('#" + this.txtReferenceNumber.ClientID + "').val()) : ''), 'searchPrePackingList', '700', '600')";

            // SearchButtonOnClientClick is placed first, so its script runs before the popup call
            // in the same handler.
            this.SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + url);
        }

        /// <summary>
        /// Each lookup overload sets one criterion, the id here and the number below, on the finder
        /// from GetFinder, then shares FindPrePackingList.
        /// </summary>
        protected override MLDPrePackingList GetSupplyTrackObject(int id)
        {
            PrePackingListFinder finder = this.GetFinder();
            finder.IdPrePackingList = id;
            return this.FindPrePackingList(finder);
        }

        protected override MLDPrePackingList GetSupplyTrackObject(string referenceNumber)
        {
            PrePackingListFinder finder = this.GetFinder();
            finder.PrePackingListNumber = referenceNumber;
            return this.FindPrePackingList(finder);
        }

        private MLDPrePackingList FindPrePackingList(PrePackingListFinder finder)
        {
            LoginInfo loginInfo = this.GetLoginInfo();
            // The company is always overwritten with the logged-in company, whatever the finder
            // carried.
            finder.IdCompany = loginInfo.IdCompany;

            IList<MLDPrePackingList> collection = new PrePackingListBLL(loginInfo).SelectPrePackingListForSearch(finder);

            // Exactly one match returns it. More than one raises a validation exception. A null or
            // empty result falls through to null.
            if (collection != null && collection.Count == 1)
                return collection[0];
            if (collection != null && collection.Count > 1)
                throw new SupplyTrackValidationException("Several pre-packing lists with the same number were found.");

            return null;
        }

        public override void Fill(MLDPrePackingList prePackingList)
        {
            if (prePackingList != null)
            {
                // DateTime.MinValue counts as "no date" and shows an empty label.
                this.lblCreationDate.Text = prePackingList.CreationDate > DateTime.MinValue ? prePackingList.CreationDate.ToShortDateString() : string.Empty;
                // The status text is fixed English; it is not looked up in resources.
                this.lblStatus.Text = prePackingList.Closed ? "Closed" : "Open";
                // Fill puts the stored number back into the text box, so a search by a partial or
                // differently typed number shows the canonical one.
                this.txtReferenceNumber.Text = prePackingList.PrePackingListNumber;
                this.ObjectId = prePackingList.IdPrePackingList;
                this.SupplyTrackObject = prePackingList;
            }
            else
            {
                // A null list is rejected here instead of clearing the display; clearing is
                // ClearData's job.
                throw new ArgumentNullException("The pre-packing list can not be null.");
            }
        }

        /// <summary>
        /// Resets only the two labels; the text box and ObjectId are left to the caller or the base
        /// class.
        /// </summary>
        protected override void ClearData()
        {
            this.lblCreationDate.Text = string.Empty;
            this.lblStatus.Text = string.Empty;
        }
    }
}
