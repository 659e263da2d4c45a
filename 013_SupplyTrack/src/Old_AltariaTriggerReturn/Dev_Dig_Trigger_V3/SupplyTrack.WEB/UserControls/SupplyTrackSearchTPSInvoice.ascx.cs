/*
 * Provides an invoice search field built on the generic search control. It wires the search button
 * to open a popup search page. The two GetSupplyTrackObject overrides look up an invoice by id or
 * by invoice number through GetObject, which queries the invoice business layer for the user's
 * culture and company. Fill shows a found invoice's date and number and stores its id and object,
 * while ClearData blanks the date.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackSearchTPSInvoice : SupplyTrackSearchControl<TPSInvoice,TPSInvoiceFinder>
    {
        /// <summary>
        /// Setup properties and override since it's an usercontrol.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }
        protected override void LoadChildControlsAttributes()
        {
            base.LoadChildControlsAttributes();

            string _url = string.Empty;
            string strParameterString = GetPopUpParametersString();
            // Builds the popup page address, passing ValidateButton's UniqueID as controlClientId
            // plus any extra parameters, e.g.
            // ".../Pop_SearchTPSInvoice.aspx?controlClientId=ctl00$inv$ValidateButton&a=1".
            _url = ResolveUrl("~/WEB/Forms/Pop_SearchTPSInvoice.aspx") + "?controlClientId=" + ValidateButton.UniqueID + (strParameterString != string.Empty ? "&" + strParameterString : string.Empty);
            // Wraps the address in a client-side call that appends filterParam with the reference
            // text box value, read at click time, only when it is not empty. The call opens a
            // window named searchTPSInvoice with sizes 550 and 500.
            _url = "searchSupplyTrackObject('"+_url+"' + (($('#" + txtReferenceNumber.ClientID + "').val() != '') ? ('&filterParam=' + $('#" + txtReferenceNumber.ClientID + "').val()) : ''), 'searchTPSInvoice', '550', '500')";
            // The inherited click script comes first, followed by the popup call.
            SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + _url);
        }
       
        protected override TPSInvoice GetSupplyTrackObject(int id)
        {
            try
            {
                TPSInvoiceFinder _finder = GetFinder();
                _finder.IdTPSInvoice = id;
                return GetObject(_finder);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        protected override TPSInvoice GetSupplyTrackObject(string referenceNumber)
        {
            try
            {
                TPSInvoiceFinder _finder = GetFinder();
                _finder.NumeroFactura = referenceNumber;
                return GetObject(_finder);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private TPSInvoice GetObject(TPSInvoiceFinder finder)
        {
            LoginInfo _loginInfo = (LoginInfo)GetLoginInfo();
            SupplyTrack.BLL.TPSInvoiceBLL _TisBLL = new BLL.TPSInvoiceBLL(_loginInfo);

            // Culture and company always come from the login, replacing whatever the finder held.
            finder.Culture = _loginInfo.Culture;
            finder.IdCompania = _loginInfo.IdCompany;

            IList<TPSInvoice> invoiceList;
            try
            {
                invoiceList = _TisBLL.Select(finder);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
            // Exactly one match is returned; more than one throws a validation error, and no match
            // or a null list gives null.
            if (invoiceList != null && invoiceList.Count == 1) return invoiceList[0];
            if (invoiceList != null && invoiceList.Count > 1) throw new SupplyTrackValidationException(Resources.Errors.SeveralInvoicesWithTheSameNumberFound);
            return null;
        }

        /// <summary>
        /// FILL THE USER CONTROLS INITIAL STATE. When enabled inside a GRID, another method for filling the control with another object reference should be added.
        /// </summary>
        public override void Fill(TPSInvoice invoice)
        {
            if (invoice != null)
            {
                this.lblDate.Text = invoice.FechaFactura.ToString();
                this.txtReferenceNumber.Text = invoice.NumeroFactura;
                this.ObjectId = invoice.IdTPSInvoice;
                this.SupplyTrackObject = invoice;
            }
            else
            {
                // A null invoice throws instead of clearing the control.
                throw new ArgumentNullException("The invoice can not be null.");
            }
        }

        /// <summary>
        /// CLEAR THE USER CONTROL
        /// </summary>
        protected override void ClearData()
        {
            // Only the date label is cleared here.
            lblDate.Text = string.Empty;
        }
    }
}
