/*
 * Quotation search control built on SupplyTrackSearchControl. Its search button opens a
 * quotation-search pop-up and passes along any typed reference. Lookups by quote id or by supplier
 * reference each fill a ServiceQuoteFinder with the user's culture and share findQuote. findQuote
 * yields one match, null, or an error when several match. Fill copies a found quote into the text
 * box, supplier label and ObjectId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.BLL.Workflows;
using SupplyTrack.WEB.UserControls;


namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackSearchQuotationNumber : SupplyTrackSearchControl<ServiceQuote, ServiceQuoteFinder>
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void LoadChildControlsAttributes()
        {
            base.LoadChildControlsAttributes();
            string url = string.Empty;

            //PopUp parameters
            string popUpParameters = GetPopUpParametersString();

            // The pop-up gets the validate button's UniqueID as controlClientId, and the extra
            // pop-up parameters are appended after an '&' only when that string is non-empty.
            url = url + this.ResolveUrl("~/WEB/Forms/Pop_SearchQuotationNumber.aspx") +
                "?controlClientId=" + ValidateButton.UniqueID + (popUpParameters != string.Empty ? "&" + popUpParameters : string.Empty);
            // Wraps the URL in a client-side searchSupplyTrackObject call and reads the reference
            // box in the browser at click time, adding filterParam only when the box is non-empty;
            // for example, 'Q12' appends '&filterParam=Q12'.
            url = "searchSupplyTrackObject('" + url + "'" +
                " + (($('#" + txtReferenceNumber.ClientID + "').val() != '') ? " +
                "('&filterParam=' + $('#" + txtReferenceNumber.ClientID + "').val()) : '')" +
                ", 'searchQuotation', '760', '450')";

            // The base SearchButtonOnClientClick script is placed ahead of the pop-up call in the
            // same onclick handler.
            SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + url);
        }

        protected override ServiceQuote GetSupplyTrackObject(int idQuote)
        {
            ServiceQuote Quote = null;

            LoginInfo pLoginInfo = this.GetLoginInfo();
            ServiceQuoteFinder pFinder = this.GetFinder();
            pFinder.Culture = pLoginInfo.Culture;

            pFinder.IdQuote = idQuote;
            Quote = findQuote(pFinder);
            
            return Quote;
        }

        protected override ServiceQuote GetSupplyTrackObject(string referenceNumber)
        {
            ServiceQuote Quote = null;
            ServiceQuoteFinder pFinder = this.GetFinder();
            LoginInfo pLoginInfo = this.GetLoginInfo();
            pFinder.Culture = pLoginInfo.Culture;

            pFinder.SupplierQuotation = referenceNumber;
            Quote = findQuote(pFinder);

            return Quote;
        }

        /// <summary>
        /// Returns the quote only when the BLL search gives exactly one result; a null or empty
        /// list gives null, and more than one raises SupplyTrackValidationException.
        /// </summary>
        private ServiceQuote findQuote(ServiceQuoteFinder finder)
        {
            LoginInfo pLoginInfo = this.GetLoginInfo();
            ServiceQuote Quote = null;

            try
            {
                IList<ServiceQuote> list = null;
                ServiceQuoteBLL quoteBll = new ServiceQuoteBLL(pLoginInfo);

                list = quoteBll.searchQuote(finder);

                if (list != null && list.Count == 1)
                    Quote = list[0];
                else if (list != null && list.Count > 1)
                    throw new SupplyTrackValidationException(Resources.Errors.SeveralQuotationsWithTheSameNameFound);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return Quote;
        }


        protected override void ClearData()
        {
            lblSupplier.Text = string.Empty;
        }

        public override void Fill(ServiceQuote Quote)
        {
            if ((Generic)Quote != null)
            {
                SupplyTrackObject = Quote;
                this.txtReferenceNumber.Text = Quote.SupplierQuoteNumber;
                this.lblSupplier.Text = Quote.SupplierName;
                // Keeps the quote's IdQuote as ObjectId alongside the stored SupplyTrackObject.
                ObjectId = Quote.IdQuote;
            }
            else
                throw new ArgumentNullException("The quotation can't be null.");
        }
    }
}
