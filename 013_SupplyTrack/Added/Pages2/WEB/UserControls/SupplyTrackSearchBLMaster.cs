// Written for the build: the BL master search box that src/WEB/Forms/Pag_EventManagement.aspx.cs and
// src/SupplyTrack.WEB/Forms/Pag_Comment.aspx.cs declare (sbBLMaster: ObjectId, ValidateAndFill, Clear, Validated with
// SupplyTrackSearchControlEventArgs<BLMaster>). Made like its sibling SupplyTrackSearchBL (src/SupplyTrack/Web/UserControls):
// the search button opens Pop_SearchBLMaster (filterParam = typed number), the validate button reads the BL master by id
// or by number with BLMasterBLL.Select(BLMasterFinder) for the company of the user.
using System;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.UserControls
{
    /// <summary>
    /// Supplies the BL master specifics for the base search control: the popup button's script,
    /// lookups by id and by number, and how a found record fills the labels.
    /// </summary>
    public class SupplyTrackSearchBLMaster : SupplyTrackSearchControl<BLMaster, BLMasterFinder>
    {
        #region Controls
        protected System.Web.UI.HtmlControls.HtmlTable tblGeneral;
        protected System.Web.UI.WebControls.Label ReferenceNumberLabel;
        protected System.Web.UI.WebControls.TextBox txtReferenceNumber;
        protected System.Web.UI.WebControls.Button ValidateButton;
        protected System.Web.UI.HtmlControls.HtmlInputButton SearchButton;
        protected System.Web.UI.WebControls.Label lblTransportType;
        protected System.Web.UI.WebControls.Label lblCarrier;
        protected System.Web.UI.WebControls.Label lblRoute;
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.WebControls.TextBox hdnObjectId;
        protected System.Web.UI.WebControls.Button ClearButton;
        #endregion

        #region Methods

        /// <summary>
        /// The popup gets ValidateButton's UniqueID as controlClientId, any extra parameters from
        /// GetPopUpParametersString joined with &amp;, and, at click time, the typed number as
        /// filterParam when the box is not empty; SearchButtonOnClientClick runs ahead of it.
        /// </summary>
        protected override void LoadChildControlsAttributes()
        {
            base.LoadChildControlsAttributes();
            string extParams = GetPopUpParametersString();
            string onClickURL = ResolveUrl("~/WEB/Forms/Pop_SearchBLMaster.aspx") + "?controlClientId=" + ValidateButton.UniqueID + (extParams != string.Empty ? "&" + extParams : string.Empty);

            // The jQuery read of the textbox is part of the emitted script, so it takes the value
            // present when the button is clicked, not the one present when the page was rendered.
            onClickURL = "searchSupplyTrackObject('" + onClickURL + "' + (($('#" + txtReferenceNumber.ClientID + "').val() != '') ? ('&filterParam=' + $('#" + txtReferenceNumber.ClientID + "').val()) : ''), 'searchBLMaster', '700', '500')";
            SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + onClickURL);
        }

        protected override BLMaster GetSupplyTrackObject(int id)
        {
            BLMasterFinder finder = GetFinder();
            // Both lookups start from GetFinder and set only one key; SelectOne adds the company.
            finder.IdBLMaster = id;
            return SelectOne(finder);
        }

        protected override BLMaster GetSupplyTrackObject(string referenceNumber)
        {
            BLMasterFinder finder = GetFinder();
            finder.BLMasterNumber = referenceNumber;
            return SelectOne(finder);
        }

        /// <summary>
        /// Clears the labels before querying, so a failed lookup leaves no stale details. No match
        /// and several matches are both validation errors; exactly one match is returned, and a
        /// null list gives null.
        /// </summary>
        private BLMaster SelectOne(BLMasterFinder finder)
        {
            try
            {
                ClearData();

                LoginInfo loginInfo = GetLoginInfo();
                finder.IdCompany = loginInfo.IdCompany;
                IList<BLMaster> list = new BLMasterBLL(loginInfo).Select(finder);

                if (list != null && list.Count == 0)
                    throw new SupplyTrackValidationException(global::Resources.SupplyTrack.BLMasterNotFound);
                else if (list != null && list.Count > 1)
                    throw new SupplyTrackValidationException(SupplyTrack.Resources.Errors.SeveralBLsWithTheSameNumberFound);
                else if (list != null)
                    return list[0];

                return null;
            }
            catch (Exception ex)
            {
                // Any failure, whether from the BLL or from the checks above, is shown in lblError
                // and rethrown with throw;, which keeps the original stack trace for the caller.
                lblError.Text = ex.Message;
                throw;
            }
        }

        /// <summary>
        /// Besides filling the labels, this overwrites the number box with the stored number and
        /// sets ObjectId and SupplyTrackObject, so the control holds the selected record
        /// afterwards.
        /// </summary>
        public override void Fill(BLMaster blMaster)
        {
            if (blMaster != null)
            {
                lblTransportType.Text = blMaster.TransportType;
                lblCarrier.Text = blMaster.CarrierName;
                lblRoute.Text = blMaster.RouteNumber;
                txtReferenceNumber.Text = blMaster.BLMasterNumber;
                ObjectId = blMaster.IdBLMaster;
                SupplyTrackObject = blMaster;
            }
            else
                throw new ArgumentNullException("The BL master can not be null.");
        }

        /// <summary>
        /// Only the labels are emptied; the typed number and ObjectId are left as they are.
        /// </summary>
        protected override void ClearData()
        {
            lblTransportType.Text = string.Empty;
            lblCarrier.Text = string.Empty;
            lblRoute.Text = string.Empty;
            lblError.Text = string.Empty;
        }

        #endregion

        /// <summary>
        /// Returns the message of the last failed lookup, or an empty string after ClearData.
        /// </summary>
        public string getError()
        {
            return lblError.Text;
        }
    }
}
