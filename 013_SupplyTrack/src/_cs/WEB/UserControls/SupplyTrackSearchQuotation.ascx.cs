/*
 * Quotation search control on top of the generic search base, working with Tabulador records. The
 * search button opens a pop-up search page. Its URL carries the validate button's UniqueID and any
 * extra pop-up parameters, plus the typed reference as filterParam. Lookups by id and by reference
 * number set the login culture on the finder and go through findTabulador. That method turns a
 * result list into one record, null, or a validation error. Fill then shows the record's reference
 * and supplier.
 */
using System;

namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackSearchQuotation : SupplyTrackSearchControl<SupplyTrack.Objects.Tabulador, SupplyTrack.Objects.TabuladorFinder>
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

            // Example: with no extra parameters this is the resolved page path,
            // "?controlClientId=" and the validate button's UniqueID; otherwise "&" and the
            // parameters are appended.
            popUpUrl += ResolveUrl("~/WEB/Forms/Pop_SearchQuotation.aspx") + "?controlClientId=" + ValidateButton.UniqueID +
                (popUpParams != string.Empty ? "&" + popUpParams : string.Empty);

            // The text-box value is read on the client at click time and added only when not
            // empty; 'searchQuotation', '850' and '450' are passed on to searchSupplyTrackObject.
            popUpUrl = "searchSupplyTrackObject('" + popUpUrl + "' + (($('#" + txtReferenceNumber.ClientID + "').val() != '')" +
                            " ? ('&filterParam=' + $('#" + txtReferenceNumber.ClientID + "').val()) : ''), 'searchQuotation', '850', '450')";

            // The base class's click script is placed before the pop-up call.
            SearchButton.Attributes.Add("onclick", SearchButtonOnClientClick + popUpUrl);
        }

        protected override SupplyTrack.Objects.Tabulador GetSupplyTrackObject(int idQuotation)
        {
            SupplyTrack.Objects.Tabulador tabulador = null;
            SupplyTrack.Objects.LoginInfo loginInfo = GetLoginInfo();
            SupplyTrack.Objects.TabuladorFinder finder = GetFinder();

            // The finder is filtered by the user's culture rather than by company, as the
            // insurance and ship lookups are.
            finder.Culture = loginInfo.Culture;
            finder.IdTabulador = idQuotation;
            tabulador = findTabulador(finder);

            return tabulador;
        }

        protected override SupplyTrack.Objects.Tabulador GetSupplyTrackObject(string referenceNumber)
        {
            SupplyTrack.Objects.Tabulador tabulador = null;
            SupplyTrack.Objects.TabuladorFinder finder = GetFinder();
            SupplyTrack.Objects.LoginInfo loginInfo = GetLoginInfo();

            finder.Culture = loginInfo.Culture;
            finder.NumReferencia = referenceNumber;
            tabulador = findTabulador(finder);

            return tabulador;
        }

        private SupplyTrack.Objects.Tabulador findTabulador(SupplyTrack.Objects.TabuladorFinder finder)
        {
            SupplyTrack.Objects.LoginInfo loginInfo = GetLoginInfo();
            SupplyTrack.Objects.Tabulador tabulador = null;

            try
            {
                System.Collections.Generic.IList<SupplyTrack.Objects.Tabulador> quotations = null;
                SupplyTrack.BLL.TabuladorBLL bll = new SupplyTrack.BLL.TabuladorBLL(loginInfo);
                quotations = bll.Select(finder);

                // One match is the result. Zero matches or a null list give null. Two or more
                // raise a validation error, since a reference must pick out a single quotation.
                if ((quotations != null) && (quotations.Count == 1))
                {
                    tabulador = quotations[0];
                }
                else if ((quotations != null) && (quotations.Count > 1))
                {
                    throw new SupplyTrack.Exceptions.SupplyTrackValidationException(Resources.Errors.SeveralQuotationsWithTheSameNameFound);
                }
            }
            catch (Exception ex) { throw ex; }

            return tabulador;
        }

        protected override void ClearData()
        {
            // Clears only the supplier label; the reference text box and id set by Fill stay as
            // they are.
            lblSupplier.Text = string.Empty;
        }
        
        public override void Fill(SupplyTrack.Objects.Tabulador tabulador)
        {
            // A null quotation raises ArgumentNullException. Otherwise the object, reference
            // number, supplier and id are stored and shown.
            if ((SupplyTrack.Objects.Generic)tabulador != null)
            {
                SupplyTrackObject = tabulador;
                txtReferenceNumber.Text = tabulador.NumReferencia;
                lblSupplier.Text = tabulador.Proveedor;
                ObjectId = tabulador.IdTabulador;
            }
            else
                throw new ArgumentNullException("The quotation can't be null.");
        }
    }
}
