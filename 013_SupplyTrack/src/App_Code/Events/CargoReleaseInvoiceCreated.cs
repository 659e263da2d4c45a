using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Events
{
    /// <summary>
    /// Documento: El usuario {#UserName#} en la fecha {#CreationDate#} creo la factura {#DocumentNumber#} para la entrada {#WarehouseEntryOf#} con número de factura {#InvoiceNumber#} y número de guía {#DocumentNumber#}
    /// </summary>
    public class CargoReleaseInvoiceCreated : BusinessEventRuntime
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
            CargoReleaseBLL cargoReleaseBLL = new CargoReleaseBLL(loginInfo);
            CargoRelease cargoRelease = cargoReleaseBLL.SelectCargoReleaseByIdInvoice(IdPurchaseInvoice.Value);
            replacements.Set("#DocumentNumber#", cargoRelease.Number);
            replacements.Set("#InvoiceNumber#", cargoRelease.NumeroFactura);
            replacements.Set("#UserName#", cargoRelease.UserNameCR);

        }
    }
}
