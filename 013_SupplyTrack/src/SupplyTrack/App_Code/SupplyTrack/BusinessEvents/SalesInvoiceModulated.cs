namespace SupplyTrack.Events
{
    #region Using

    using BLL;
    using DAL;
    using Objects;
    using System.Collections;
    using System.Collections.Generic;
    using Tools;

    #endregion

    public class SalesInvoiceModulated : BusinessEventRuntime
    {
        #region Variables

        /// <summary>
        /// Id de la factura de venta.
        /// </summary>
        public int? IdSalesInvoice;

        #endregion

        #region Metodos

        /// <summary>
        /// Obtiene el identificador del documento.
        /// </summary>
        /// <returns>Documento identificado por el evento.</returns>
        public override DocumentIdentifier GetDocumentIdentifier()
        {
            return IdSalesInvoice != null ? new DocumentIdentifier() { IdSalesInvoice = this.IdSalesInvoice.Value } : null;
        }

        /// <summary>
        /// Llena los parametros para mandar la notificacion.
        /// </summary>
        /// <param name="replacements"></param>
        /// <param name="required"></param>
        public override void FillReplacements(ReplacementValues replacements, IList<Replacement> required)
        {
            LoginInfo login = GetLoginInfo();
            FacturaVentaBLL oFacturaBll = new FacturaVentaBLL(login);
            UserBLL oUserBLL = new UserBLL(login);
            User User = new User();

            User = oUserBLL.Select(login.Login);

            FacturaVenta factura = oFacturaBll.Select(IdSalesInvoice.Value);
            replacements.Set("#DocumentNumber#", factura.NumeroFactura);
            replacements.Set("#DocumentURL#", Urls.Brimelor_ViewInvoice(factura.IdFactura, factura.IdCompania));
            replacements.Set("#UserName#", User.Name);
        }

        #endregion
    }
}
