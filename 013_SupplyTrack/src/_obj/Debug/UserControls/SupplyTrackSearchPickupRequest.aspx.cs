/*
 * A search control for pickup requests, built on the same generic base as the other search
 * controls. LoadChildControlsAttributes sets the search button to open a pickup-request popup.
 * Both GetSupplyTrackObject overloads build a company-scoped finder on the request id and hand it
 * to findPickupRequest. Fill and ClearData show or blank the request date.
 */
namespace SupplyTrack.WEB.UserControls
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Xml.Serialization;
    using System.Web.UI.HtmlControls;
    using Microsoft.ApplicationBlocks.Data;
    using SupplyTrack.BLL;
    using SupplyTrack.Objects;
    using SupplyTrack.Exceptions;

    public partial class SupplyTrackSearchPickupRequest : SupplyTrackSearchControl<PickupRequest, PickupRequestFinder>
    {
        #region METHODS

        /// <summary>
        /// Inicia la página
        /// </summary>
        /// <param name="e">Los eventos de la página</param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        /// <summary>
        /// Carga los atributos de la página
        /// </summary>
        protected override void LoadChildControlsAttributes()
        {
            base.LoadChildControlsAttributes();

            String url = String.Empty;
            String extraQueryWords = this.GetPopUpParametersString();

            // No type filter is added here; only controlClientId and any extra popup parameters
            // from the base go into the URL.
            url = this.ResolveUrl("~/WEB/Forms/Pop_SearchPickupRequest.aspx") + "?controlClientId=" + this.ValidateButton.UniqueID + (extraQueryWords != String.Empty ? "&" + extraQueryWords : String.Empty);
            // At click time, the current text box value is added as filterParam when it is
            // non-empty, and the 'searchReception' window opens at 950 by 500.
            url = "searchSupplyTrackObject('" + url + "' + (($('#" + this.txtReferenceNumber.ClientID + "').val() != '') ? ('&filterParam=' + $('#" + this.txtReferenceNumber.ClientID + "').val()) : ''), 'searchReception', '950', '500')";

            this.SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + url);
        }

        /// <summary>
        /// Obtiene un objeto SupplyTrack por su ID
        /// </summary>
        /// <param name="id">El ID del objeto</param>
        /// <returns>El objeto SupplyTrack</returns>
        protected override PickupRequest GetSupplyTrackObject(int id)
        {
            PickupRequest pickupRequest = null;
            LoginInfo loginInfo = this.GetLoginInfo();
            PickupRequestFinder finder = this.GetFinder();
            // Unlike the entity control, the finder sets only the id and company; no culture or
            // type is sent.
            finder.IdPickupRequest = id;
            finder.IdCompany = loginInfo.IdCompany;
            pickupRequest = this.findPickupRequest(finder);
            return pickupRequest;
        }

        /// <summary>
        /// Obtiene un objeto SupplyTrackObject por su número de referencia
        /// </summary>
        /// <param name="referenceNumber">Número de referencia del objeto</param>
        /// <returns>El objeto SupplyTrack</returns>
        protected override PickupRequest GetSupplyTrackObject(string referenceNumber)
        {
            PickupRequest pickupRequest = null;
            LoginInfo loginInfo = this.GetLoginInfo();
            PickupRequestFinder finder = this.GetFinder();
            // The reference number is the numeric request id, as Fill shows by writing
            // IdPickupRequest into the text box. For example, "42" searches id 42. Text that is
            // not an integer throws FormatException, and a value outside the Int32 range throws
            // OverflowException.
            finder.IdPickupRequest = Int32.Parse(referenceNumber);
            finder.IdCompany = loginInfo.IdCompany;
            pickupRequest = this.findPickupRequest(finder);
            return pickupRequest;
        }

        private PickupRequest findPickupRequest(PickupRequestFinder finder)
        {
            LoginInfo info = this.GetLoginInfo();
            PickupRequest pickupRequest = null;
            try
            {
                IList<PickupRequest> pickupRequests = null;
                PickupRequestBLL bll = new PickupRequestBLL(info);
                pickupRequests = bll.SelectCtrlPickupRequest(finder);

                // Only a single match is returned. Zero matches, a null list or several matches
                // all give null here, with no duplicate exception.
                if (pickupRequests != null && pickupRequests.Count == 1)
                    pickupRequest = pickupRequests[0];
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return pickupRequest;
        }

        /// <summary>
        /// Llena los datos
        /// </summary>
        /// <param name="pickupRequest">La entidad con los datos a llenar</param>
        public override void Fill(PickupRequest pickupRequest)
        {
            if (pickupRequest != null)
            {
                // The date is shown as a short date in the current thread culture, without the
                // time.
                this.lblDate.Text = pickupRequest.Date.ToShortDateString();
                this.txtReferenceNumber.Text = pickupRequest.IdPickupRequest.ToString();
                this.ObjectId = pickupRequest.IdPickupRequest;
                this.SupplyTrackObject = pickupRequest;
            }
            else
            {
                throw new ArgumentNullException("The PickupRequest can not be null.");
            }
        }
        /// <summary>
        /// Limpia los datos
        /// </summary>
        protected override void ClearData()
        {
            // Only the date label is cleared; the text box and the stored ObjectId and
            // SupplyTrackObject are left to the base.
            this.lblDate.Text = string.Empty;
        }

        #endregion METHODS
    }    
}
