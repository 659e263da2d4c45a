/*
 * Patent-by-entity search control: a typed number is looked up through PatentXEntityBLL.Select, an
 * id through SelectNumAgenteAduanal, and the search button opens a popup whose URL carries the
 * validate button's unique id, the type filter and the current text. The Type property, kept in
 * ViewState, becomes '1', '2' or 'X' via GetLocationTypeString, and 'X' means no type filter in
 * the finder. Exactly one match is returned, several raise a validation error, and none gives
 * null; Fill copies a match into the labels, text box and base-class fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using InventoryEngine.Shared.Security;
using Brimelor.Shared.Security;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Forms;
using System.Web.UI;

namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackSearchPatentXEntity : SupplyTrackSearchControl<PatentXEntity, PatentXEntityFinder>
    {
        #region Constructors
        public SupplyTrackSearchPatentXEntity()
        {
            Type = SupplyTrackPatentType.All;
        }
        #endregion
        #region Properties


        [DefaultValue(SupplyTrackPatentType.All)]
        public SupplyTrackPatentType Type
        {
            get
            {
                // When nothing has been saved yet, the nullable cast yields null and the getter
                // falls back to All.
                return (SupplyTrackPatentType?)this.ViewState["Type"] ?? SupplyTrackPatentType.All;
            }
            set
            {
                this.ViewState["Type"] = value;
            }
        }

        #endregion

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        { }
        #endregion

        #region Overriden Methods
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }
        protected override void LoadChildControlsAttributes()
        {
            base.LoadChildControlsAttributes();
            String popUpUrl = string.Empty;
            // A char converted to a string is never empty, so SelectType is always appended,
            // including SelectType=X when Type is All.
            String locationTypeString = GetLocationTypeString().ToString();
            String popUpParameters = GetPopUpParametersString();
            // The popup receives the validate button's unique id as controlClientId, and the extra
            // parameters from the base class are appended only when they are non-empty.
            popUpUrl = this.ResolveUrl("~/WEB/Forms/Pop_SearchPatentXEntity.aspx") + "?controlClientId=" + ValidateButton.UniqueID +
                              (locationTypeString != string.Empty ? "&SelectType=" + locationTypeString : string.Empty) +
                              (popUpParameters != string.Empty ? "&" + popUpParameters : string.Empty);
            // Wraps the URL in a client-side call that, at click time, appends filterParam with
            // the text box's current value when it is not empty, then calls
            // searchSupplyTrackObject with the name searchPatentXEntity.
            popUpUrl = "searchSupplyTrackObject('" + popUpUrl + "' + (($('#" + txtReferenceNumber.ClientID + "').val() != '') ? ('&filterParam=' + $('#" + txtReferenceNumber.ClientID + @"').val()) : ''), 'searchPatentXEntity', '800', '600')";
            SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + popUpUrl);
        }
        /// <summary>
        /// Looks up by patent id through SelectNumAgenteAduanal rather than Select. For example, id
        /// 42 with Type CustomBroker builds a finder with IdPatent 42 and Type '1'.
        /// </summary>
        protected override PatentXEntity GetSupplyTrackObject(int id)
        {
            try
            {
                var loginInfo = GetLoginInfo();
                var locationXEntityBll = new PatentXEntityBLL(loginInfo);

                var locationXEntityFinder = GetFinder();
                locationXEntityFinder.IdPatent = id;
                locationXEntityFinder.Culture = loginInfo.Culture;
                // 'X' stands for All, so it is cleared to null and the finder applies no type
                // filter.
                locationXEntityFinder.Type = GetLocationTypeString();
                if (locationXEntityFinder.Type == 'X')
                    locationXEntityFinder.Type = null;
                IList<PatentXEntity> naas;
                try
                {
                    naas = locationXEntityBll.SelectNumAgenteAduanal(locationXEntityFinder);
                }
                catch (Exception e)
                {
                    throw e;
                }
                // Several matches are rejected rather than one being picked.
                if (naas != null && naas.Count == 1)
                {
                    return naas[0];
                }
                if (naas != null && naas.Count > 1)
                {
                    throw new SupplyTrackValidationException(Resources.Errors.SeveralEntitiesWithTheSameNumberFound);
                }
                return null;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same flow as the id overload, but it filters by the typed reference number and calls
        /// Select.
        /// </summary>
        protected override PatentXEntity GetSupplyTrackObject(string referenceNumber)
        {
            try
            {
                var loginInfo = GetLoginInfo();
                var locationXEntityBll = new PatentXEntityBLL(loginInfo);

                var locationXEntityFinder = GetFinder();
                locationXEntityFinder.Number = referenceNumber;
                locationXEntityFinder.Culture = loginInfo.Culture;
                locationXEntityFinder.Type = GetLocationTypeString();
                if (locationXEntityFinder.Type == 'X')
                    locationXEntityFinder.Type = null;
                IList<PatentXEntity> naas;
                try
                {
                    naas = locationXEntityBll.Select(locationXEntityFinder);
                }
                catch (Exception e)
                {
                    throw e;
                }
                if (naas != null && naas.Count == 1)
                {
                    return naas[0];
                }
                if (naas != null && naas.Count > 1)
                {
                    throw new SupplyTrackValidationException(Resources.Errors.SeveralEntitiesWithTheSameNumberFound);
                }
                return null;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// ObjectId is taken from IdPatent, and the whole record is kept as SupplyTrackObject.
        /// </summary>
        public override void Fill(PatentXEntity patentXEntity)
        {
            if (patentXEntity != null)
            {
                lblCountry.Text = patentXEntity.CountryName;
                lblName.Text = patentXEntity.Name;
                lblType.Text = patentXEntity.TypeDescription;
                txtReferenceNumber.Text = patentXEntity.Number;
                ObjectId = patentXEntity.IdPatent;
                SupplyTrackObject = patentXEntity;
            }
            else
            {
                throw new ArgumentNullException("The patent entity number can not be null.");
            }
        }

        /// <summary>
        /// Blanks only the three labels; the reference number text box is left unchanged.
        /// </summary>
        protected override void ClearData()
        {
            lblCountry.Text = string.Empty;
            lblName.Text = string.Empty;
            lblType.Text = string.Empty;
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Maps CustomBroker to '1' and CustomAgent to '2'; All and any other value fall through to
        /// 'X'.
        /// </summary>
        private char GetLocationTypeString()
        {
            switch (Type)
            {
                case SupplyTrackPatentType.CustomBroker:
                    return '1';
                case SupplyTrackPatentType.CustomAgent:
                    return '2';
                case SupplyTrackPatentType.All:
                    break;
            }
            return 'X';
        }
        #endregion
    }
}
