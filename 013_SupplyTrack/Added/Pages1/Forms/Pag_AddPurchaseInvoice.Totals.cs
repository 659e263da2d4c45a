// Written for the build: members of the purchase-invoice page that its fragments call and no fragment holds.
// CargaTotales(invoice) shows the invoice's totals as the database computes them (FacturaBLL.SelectValoresFacturas,
// as Pag_FacturasLite.CargaTotales does) in the totals controls of the page; ConvertToDecimal reads an amount typed by
// the user (0 when it is not a number); ShowWarningUUID marks the UUID when another invoice of the company has it
// (as Pag_AddSaleInvoice.ShowWarningUUID does).
using System;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddPurchaseInvoice
    {
        /// <summary>Shows the totals of the invoice (taxes, retentions, advances, incrementables, weights, totals).</summary>
        protected void CargaTotales(Factura invoice)
        {
            if (invoice == null || invoice.IdFactura <= 0)
                return;

            Factura totals = new FacturaBLL(getLoginInfo()).SelectValoresFacturas(invoice.IdFactura);
            if (totals == null)
                return;

            lblImpuestosTotales.Text = totals.Impuestos.ToString("N4");
            lblRetencionesTotales.Text = totals.Retenciones.ToString("N4");
            txtAdvances.Text = totals.Anticipos.ToString("N4");
            lblTotalDolares.Text = totals.ValorDolar.ToString("N4");
            lblTotalFactorMonedaTotal.Text = totals.Total.ToString("N4");

            txtPesoBrutoTotal.Text = totals.TotalGrossWeight.ToString("N4");
            txtPesoNetoTotal.Text = totals.TotalNetWeight.ToString("N4");
            txtSeguros.Text = totals.Seguros.ToString("N4");
            txtFlete.Text = totals.Fletes.ToString("N4");
            txtEmbalajes.Text = totals.Embalajes.ToString("N4");
            txtOtros.Text = totals.OtrosIncrementables.ToString("N4");
            txtValorSeguros.Text = totals.ValorSeguros.ToString("N4");
        }

        /// <summary>The amount in the text, or 0 when the text is not a number.</summary>
        public decimal ConvertToDecimal(string campo)
        {
            decimal result;
            decimal.TryParse(campo, out result);
            return result;
        }

        /// <summary>Shows the warning icon when another invoice of the company has the UUID of this one.</summary>
        public void ShowWarningUUID(int IdInvoice)
        {
            if (string.IsNullOrEmpty(txtUUID.Value))
                return;

            FacturaFinder facturaFinder = new FacturaFinder();
            facturaFinder.IdCompania = getLoginInfo().IdCompany;
            facturaFinder.UUID = txtUUID.Value;
            facturaFinder.SelectInvoiceOnly = true;

            IList<Factura> facturas = new FacturaBLL(getLoginInfo()).Select(facturaFinder);
            List<string> others = new List<string>();
            if (facturas != null)
                foreach (Factura factura in facturas)
                    if (factura.IdFactura != IdInvoice)
                        others.Add(factura.NumeroFactura);

            imgWarningUUID.Visible = others.Count > 0;
            imgWarningUUID.ToolTip = others.Count > 0 ? string.Format(Resources.SupplyTrack.UUIDAlreadyDefined, string.Join(", ", others)) : string.Empty;
        }
    }
}
