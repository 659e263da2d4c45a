using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Events
{
    /// <summary>
    /// Documento: {#UserName#} en la fecha {#CreationDate#} pagó la factura {#DocumentNumber#} para la entrada {#WarehouseEntryOf#}
    /// En cada una de las transacciones (paquete): {#PackageNumber#} con número de control: {#ControlNumber#}
    /// </summary>
    public class PurchaseInvoiceFromDelivery : BusinessEventRuntime
    {
        public Nullable<Int32> IdPurchaseInvoice;
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            if (IdPurchaseInvoice.HasValue)
                return new DocumentIdentifier { IdPurchaseInvoice = IdPurchaseInvoice.Value };
            else return null;
        }

        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo loginInfo = GetLoginInfo(); 
            FacturaBLL facturaBLL = new FacturaBLL(loginInfo);
            UserBLL userBLL = new UserBLL(loginInfo);
            User user = new User();
            user = userBLL.Select(loginInfo.Login);
            Factura factura = facturaBLL.SelectfacturaById(IdPurchaseInvoice.Value);
            replacements.Set("#ControlNumber#", factura.NoControl);
        }
    }
}
