// Written for the build: FacturaVentaBLL.ValidInvoiceCancel, that the sales-invoice web service
// (src/SupplyTrack/Servicios/SalesInvoice.asmx.cs) asks before it creates an invoice from a CFD: a comprobante whose
// Addenda names the invoice it refers to (attribute Referencia, not empty) cancels that invoice (SalesInvoiceCancel,
// src/Nuevo_CDM/.../SuppyTrack.FacturaVentaBLL.cs, reads the same attribute) instead of creating one.
using System.Xml.Linq;

namespace SupplyTrack.BLL
{
    public partial class FacturaVentaBLL
    {
        /// <summary>True when the comprobante cancels the invoice its Addenda refers to.</summary>
        public bool ValidInvoiceCancel(XElement Comprobante)
        {
            if (Comprobante == null)
                return false;
            XElement addenda = Comprobante.Element(Comprobante.Name.Namespace + "Addenda");
            if (addenda == null)
                return false;
            XAttribute referencia = addenda.Attribute("Referencia");
            return referencia != null && !string.IsNullOrEmpty(referencia.Value.Trim());
        }
    }
}
