/*
 * Specializes the generic search control for releases of a chosen type. The popup script carries a
 * one-letter type code and the filter parameters, and lookups by id or release number are limited
 * to the session's company. Lookup errors are HTML-encoded into lblError and then rethrown.
 * Validation runs from the base ValidateAndFill to a GetSupplyTrackObject overload and then to
 * findRelease, which clears the labels, queries ReleaseBLL and accepts only a single match. Fill
 * then shows the incoterm and writes the number and id back into the textboxes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.UserControls
{
    public class SupplyTrackSearchRelease : SupplyTrackSearchControl<Release, ReleaseFinder>
    {
        #region Fields

        protected HtmlTable tblGeneral;
        protected HtmlTableCell tdLabel1;
        protected Label ReferenceNumberLabel;
        protected HtmlTableCell tdValue1;
        protected TextBox txtReferenceNumber;
        protected Button ValidateButton;
        protected HtmlInputButton SearchButton;
        protected HtmlTableRow trIncoterm;
        protected HtmlTableCell tdLabel2;
        protected HtmlTableCell tdValue2;
        protected Label lblIncoterm;
        /// <summary>
        /// For Custom display the base matches row IDs after dropping two characters, so trIncoterm
        /// is selected by the word Incoterm and tr1 by 1. Only rows after the first can be hidden
        /// by Display.
        /// </summary>
        protected HtmlTableRow tr1;
        protected HtmlTableCell td1;
        protected Label lblError;
        protected HtmlTableCell td2;
        protected TextBox hdnObjectId;
        protected Button ClearButton;

        #endregion




        /// <summary>
        /// Initializes a new instance of the <see cref="SupplyTrackSearchRelease"/> class.
        /// </summary>
        public SupplyTrackSearchRelease()
        {
            Type = SupplyTrackSearchReleaseType.Purchase;
        }




        #region Properties

        /// <summary>
        /// Gets or sets the type of the release.
        /// </summary>
        /// <value>The type of the release.</value>
        [DefaultValue(SupplyTrackSearchReleaseType.Purchase), EditorBrowsable(EditorBrowsableState.Always)]
        public SupplyTrackSearchReleaseType Type
        {
            // Falls back to Purchase while ViewState holds no Type.
            get { return (SupplyTrackSearchReleaseType?)(ViewState["Type"] ?? SupplyTrackSearchReleaseType.Purchase) ?? SupplyTrackSearchReleaseType.Purchase; }
            set { ViewState["Type"] = value; }
        }

        #endregion









        #region Events

        protected override void OnInit(EventArgs e) {
            base.OnInit(e);
        }

        protected override void LoadChildControlsAttributes() {
            base.LoadChildControlsAttributes();

            string script = string.Empty;
            string filter = GetPopUpParametersString();
            string type = GetReleaseTypeString();

            // The type code is inserted as Type before the filter pairs, and the next line appends
            // filterParam from the textbox at click time. For example, Type Sale with a filter
            // entry A=1 and a textbox value of 42 opens a URL ending in
            // &Type=S&A=1&filterParam=42, at 750 by 500.
            script += "searchSupplyTrackObject('" + this.ResolveUrl("~/WEB/Forms/Pop_SearchReleases.aspx") + "?controlClientId=" + ValidateButton.UniqueID + (type != string.Empty ? "&Type=" + type : string.Empty) + (filter != string.Empty ? "&" + filter : string.Empty) + "'";
            script += " + ( ($('#" + txtReferenceNumber.ClientID + "').val() != '') ? ('&filterParam=' + $('#" + txtReferenceNumber.ClientID + "').val()) : '')";
            script += ", 'searchRelease', '750', '500')";

            SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + script);
        }
        #endregion





        protected override SupplyTrack.Objects.Release GetSupplyTrackObject(int idRelease) {
            try
            {
                Release releaseFound = null;
                LoginInfo loginInfo = GetLoginInfo();
                ReleaseFinder finder = GetFinder();
                finder.Culture = loginInfo.Culture;
                finder.IdRelease = idRelease;
                // Culture, IdRelease and IdCompany are set after GetFinder, so they override
                // entries of the same name from FilterParameters, and the search is limited to the
                // logged-in company.
                finder.IdCompany = loginInfo.IdCompany;

                releaseFound = this.findRelease(finder);

                return releaseFound;
            }
            catch (Exception ex) {
                // The encoded message stays in lblError for getError while the exception continues
                // to the base ValidateAndFill. That method reports only a
                // SupplyTrackValidationException and rethrows every other exception.
                lblError.Text = HttpUtility.HtmlEncode(ex.Message);
                throw ex;
            }
        }
        protected override SupplyTrack.Objects.Release GetSupplyTrackObject(string referenceNumber) {
           
            try
            {
                Release releaseFound = null;
                ReleaseFinder finder = GetFinder();
                LoginInfo loginInfo = GetLoginInfo();
                finder.Culture = loginInfo.Culture;
                finder.ReleaseNumber = referenceNumber;
                finder.IdCompany = loginInfo.IdCompany;

                releaseFound = this.findRelease(finder);

                return releaseFound;
            }
            catch (Exception ex) {
                lblError.Text = HttpUtility.HtmlEncode(ex.Message);
                throw ex;
            }
        }

     


       private Release findRelease(ReleaseFinder finder)
        {
            LoginInfo loginInfo = GetLoginInfo();
            Release selectedRelease = null;

            try {
                // Clearing first means an old incoterm or error never survives a new lookup. Any
                // error raised below is written back to lblError by the caller's catch.
                ClearData();

                IList<Release> releasesFound = null;
                ReleaseBLL releaseBLL = new ReleaseBLL(loginInfo);
                releasesFound = releaseBLL.Select(finder);

                if (releasesFound != null) {
                    // One match is returned, and zero or several matches throw a
                    // SupplyTrackValidationException. In the not-found text, #RELEASENUMBER# is
                    // replaced by the current textbox text, even for lookups by id. A null list
                    // returns null, after which the base clears the control.
                    if (releasesFound.Count == 1)
                        selectedRelease = releasesFound[0];
                    else if (releasesFound.Count == 0)
                        throw new SupplyTrackValidationException(Resources.LogMessages.ReleaseNotFound.Replace("#RELEASENUMBER#", ReferenceNumber));
                    else
                        throw new SupplyTrackValidationException(Resources.Errors.SeveralReleasesWithTheSameNumberFound);
                }
            }catch(Exception ex){
                throw ex;
            }

            return selectedRelease;
        }

        /// <summary>
        /// Fills the specified release.
        /// </summary>
        /// <param name="release">The release.</param>
        /// <exception cref="System.ArgumentNullException">The order can't be null.</exception>
        public override void Fill(Release release)
        {
            if (release != null)
            {
                lblIncoterm.Text = release.Incoterm;

                // The number goes back into the textbox, so a later postback without an id looks
                // the release up again by this number through ReleaseNumber.
                txtReferenceNumber.Text = release.Number.ToString();
                ObjectId = release.IdRelease;
                SupplyTrackObject = release;
            }
            else
            {
                throw new ArgumentNullException("The order can't be null.");
            }
        }
        /// <summary>
        /// Clears the release info.
        /// </summary>
        protected override void ClearData()
        {
            lblIncoterm.Text = string.Empty;
            lblError.Text = string.Empty;
        }

        /// <summary>
        /// Gets the release type string.
        /// </summary>
        /// <returns></returns>
        private string GetReleaseTypeString()
        {
            // Purchase, and any value not listed, maps to P.
            switch (this.Type)
            {
                case SupplyTrackSearchReleaseType.All:
                    return "X";
                case SupplyTrackSearchReleaseType.Sale:
                    return "S";
                default:
                    return "P";
            }
        }

        /// <summary>
        /// Returns the HTML-encoded message of the last failed lookup, or an empty string after
        /// ClearData.
        /// </summary>
        public string getError()
        {
            return lblError.Text;
        }
    }
}
