/*
 * Business event for an authorized purchase invoice, identified by IdPurchaseInvoice. When the
 * message is filled, it loads the invoice, the authorizing user and the invoice's location. From
 * these it supplies the document number, view link, user name and location.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Events
{
    /// <summary>
    /// Purchase Invoice Authorized event
    /// </summary>
    public class PurchasetransitInvoiceAuthorized : BusinessEventRuntime
    {
        #region Attributes

        /// <summary>
        /// Must be set before FillReplacements runs, since that method reads Value; when null, the
        /// identifier is null too.
        /// </summary>
        public int? IdPurchaseInvoice;

        #endregion

        #region Methods

        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseInvoice.HasValue)
            {
                return new DocumentIdentifier
                           {
                               IdPurchaseInvoice = IdPurchaseInvoice.Value
                           };
            }

            return null;
        }

        public override void FillReplacements(ReplacementValues replacements, System.Collections.Generic.IList<Replacement> required)
        {
            #region Variables
            var loginInfo = GetLoginInfo();

            var purchaseInvoiceBLL = new FacturaCompraBLL(loginInfo);
            var purchaseInvoice = purchaseInvoiceBLL.Select(IdPurchaseInvoice.Value);


            var userBLL = new UserBLL(loginInfo);
            User authorizedBy = new User();
            // AutorizadoPor is passed straight to the user lookup, whose result may be null; that
            // case is handled when the replacements are set.
            authorizedBy = userBLL.Select(purchaseInvoice.AutorizadoPor);

            var locationBLL = new UbicacionBLL(loginInfo);
            var location = new Ubicacion();
            location = locationBLL.SelectLocationById(new Ubicacion { IdUbicacion = purchaseInvoice.IdUbicacion });
            #endregion

            #region Code
            replacements.Set("#DocumentNumber#", purchaseInvoice.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(purchaseInvoice.IdFactura, purchaseInvoice.IdCompania));
	        // When no user is found, the raw AutorizadoPor value is shown as the user name
	        // instead.
	        if (authorizedBy != null)
                replacements.Set("#UserName#", authorizedBy.Name);
            else
                replacements.Set("#UserName#", purchaseInvoice.AutorizadoPor);
            // Without a location, #GoodLocation# is left unset.
            if (location != null)
            replacements.Set("#GoodLocation#", location.NumeroUbicacion);
            #endregion
        }
        #endregion
    }
}
