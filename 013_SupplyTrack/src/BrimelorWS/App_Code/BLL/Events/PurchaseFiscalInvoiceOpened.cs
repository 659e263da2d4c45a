using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
// using SupplyTrack.Service;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Events
{
    /// <summary>
    /// Evento para cuando abran una factura fiscal
    /// </summary>
    public class PurchaseFiscalInvoiceOpened : BusinessEventRuntime
    {
        public int? IdPurchaseInvoice;

        /// <summary>
        /// Indica el identificador del documento, utilizado al momento de recibir el evento para verificar si el representante tiene el acceso requerido
        /// </summary>
        /// <returns></returns>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseInvoice != null)
                return new DocumentIdentifier() { IdPurchaseInvoice = IdPurchaseInvoice.Value };
            else
                return null;
        }

        /// <summary>
        /// Agrega los valores que estarán en el mensaje de notificacion
        /// </summary>
        /// <param name="replacements"></param>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();

            BLL.FacturaCompraBLL bllPurchaseInvoice = new BLL.FacturaCompraBLL(login);          
            BLL.UserBLL bllUser = new BLL.UserBLL(login);
            User user = new User();
            user = bllUser.Select(login.Login);
            FacturaCompra res = bllPurchaseInvoice.Select(IdPurchaseInvoice.Value);

            replacements.Set("#DocumentNumber#", res.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(res.IdFactura, res.IdCompania));
            replacements.Set("#UserName#", user.Name);
            
        }

    }

}
