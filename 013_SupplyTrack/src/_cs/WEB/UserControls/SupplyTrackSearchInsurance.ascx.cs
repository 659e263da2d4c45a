/*
 * Insurance search control on top of the generic search base. The search button opens a pop-up
 * search page. Its URL carries the validate button's UniqueID, any extra pop-up parameters, and
 * the text-box content as filterParam when that is not empty. Lookups by id and by insurance
 * number both run through findInsurance, limited to the logged-in company. Fill copies a found
 * record into the visible fields and the base object state.
 */
using System;

namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackSearchInsurance : SupplyTrackSearchControl<SupplyTrack.Objects.Insurance, SupplyTrack.Objects.InsuranceFinder>
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void LoadChildControlsAttributes()
        {
            base.LoadChildControlsAttributes();

            string popUpUrl = string.Empty;
            string popUpParams = GetPopUpParametersString();

            // With no extra parameters the URL ends at "?controlClientId=" plus the UniqueID;
            // otherwise "&" and the parameter string follow.
            popUpUrl += ResolveUrl("~/WEB/Forms/Pop_SearchInsurance.aspx") + "?controlClientId=" + ValidateButton.UniqueID +
                (popUpParams != string.Empty ? "&" + popUpParams : string.Empty);

            // The filter text is read in the browser when the button is clicked, not at render
            // time; 'searchInsurance', '750' and '500' are passed on to searchSupplyTrackObject.
            popUpUrl = "searchSupplyTrackObject('" + popUpUrl + "' + (($('#" + txtReferenceNumber.ClientID + "').val() != '')" +
                            " ? ('&filterParam=' + $('#" + txtReferenceNumber.ClientID + "').val()) : ''), 'searchInsurance', '750', '500')";

            // The base class's SearchButtonOnClientClick script runs before the pop-up call in the
            // same handler.
            SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + popUpUrl);
        }

        protected override SupplyTrack.Objects.Insurance GetSupplyTrackObject(int idInsurance)
        {
            SupplyTrack.Objects.InsuranceFinder finder = GetFinder();
            finder.IdCompany = GetLoginInfo().IdCompany;
            finder.IdInsurance = idInsurance;
            SupplyTrack.Objects.Insurance insurance = null;

            insurance = findInsurance(finder);

            return insurance;
        }

        protected override SupplyTrack.Objects.Insurance GetSupplyTrackObject(string referenceNumber)
        {
            SupplyTrack.Objects.InsuranceFinder finder = GetFinder();
            finder.IdCompany = GetLoginInfo().IdCompany;
            finder.InsuranceNumber = referenceNumber;
            
            SupplyTrack.Objects.Insurance insurance = null;

            insurance = findInsurance(finder);
            return insurance;
        }

        private SupplyTrack.Objects.Insurance findInsurance(SupplyTrack.Objects.InsuranceFinder finder)
        {
            SupplyTrack.Objects.Insurance insurance = null;

            try
            {
                SupplyTrack.BLL.InsuranceBLL bll = new SupplyTrack.BLL.InsuranceBLL(GetLoginInfo());
                System.Collections.Generic.IList<SupplyTrack.Objects.Insurance> list = bll.Select(finder);

                // One match is returned. No match or a null list leaves null. Several matches
                // raise a validation error, because a number must identify a single insurance.
                if ((list != null) && (list.Count == 1))
                    insurance = list[0];
                else if ((list != null) && (list.Count > 1))
                    throw new SupplyTrack.Exceptions.SupplyTrackValidationException(Resources.Errors.SeveralInsurancesWithTheSameNumberFound);
            }
            catch (Exception ex) { throw ex; }

            return insurance;
        }


        public override void Fill(SupplyTrack.Objects.Insurance insurance) 
        {
            // A null insurance raises ArgumentNullException. Otherwise the object, its id, its
            // number and the supplier name are stored and shown.
            if ((SupplyTrack.Objects.Generic)insurance != null)
            {
                SupplyTrackObject = insurance;
                ObjectId = insurance.IdInsurance;
                txtReferenceNumber.Text = insurance.InsuranceNumber;
                lblInsuranceCompany.Text = insurance.SupplierName;

            }
            else
            {
                throw new ArgumentNullException("The insurance can't be null.");
            }
        }

        protected override void ClearData()
        {
            // Clears only the supplier label that Fill sets; the reference text and id are not
            // reset here.
            lblInsuranceCompany.Text = string.Empty;
        }
    }
}
