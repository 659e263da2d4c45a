// Written for the build: no first-commit file holds SATPedimentoFacturaComparator. SATPedimentoBLL.GetPedimentoFactura_SAT_ML
// sets DataSource (the source of the SAT pedimento audited) and pedimentoBLL, and passes Execute as the comparer of a
// SAT invoice with its SupplyTrack (ML) pair, as the BLL's other audits compare their records inline.
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SATPedimentoFacturaComparator
    {
        public string DataSource { get; set; }
        public SupplyTrack.BLL.SATPedimentoBLL pedimentoBLL { get; set; }

        /// <summary>True when the pair agrees on every field the SAT reports for an invoice (amounts within the audit tolerance).</summary>
        public bool Execute(SATPedimentoFactura objSAT, SATPedimentoFactura objML)
        {
            return Same(objSAT.NumeroFactura, objML.NumeroFactura)
                && Same(objSAT.FechaFacturacion, objML.FechaFacturacion)
                && Same(objSAT.ClaveTerminoFacturacion, objML.ClaveTerminoFacturacion)
                && Same(objSAT.ClaveMoneda, objML.ClaveMoneda)
                && SameAmount(objSAT.ValorDolares, objML.ValorDolares)
                && SameAmount(objSAT.ValorMonedaExtranjera, objML.ValorMonedaExtranjera)
                && Same(objSAT.ClavePaisFacturacion, objML.ClavePaisFacturacion)
                && Same(objSAT.ClaveEntidadFederativaFacturacion, objML.ClaveEntidadFederativaFacturacion)
                && Same(objSAT.ProveedorMercancia, objML.ProveedorMercancia)
                && Same(objSAT.IdentificadorFiscalProveedor, objML.IdentificadorFiscalProveedor)
                && Same(objSAT.CalleDomicilioProveedor, objML.CalleDomicilioProveedor)
                && Same(objSAT.NumeroInteriorProveedor, objML.NumeroInteriorProveedor)
                && Same(objSAT.NumeroExteriorProveedor, objML.NumeroExteriorProveedor)
                && Same(objSAT.CodigoPostalProveedor, objML.CodigoPostalProveedor)
                && Same(objSAT.MunicipioCiudadProveedor, objML.MunicipioCiudadProveedor);
        }

        // The rules of SATPedimentoBLL.IsValidValue: texts compared trimmed and ignoring case (empty and missing agree),
        // numbers by value, other values by Equals.
        private static bool Same(object valueSAT, object valueML)
        {
            if (valueSAT is string || valueML is string)
                return string.Equals(((string)valueSAT ?? string.Empty).Trim(), ((string)valueML ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);
            return Equals(valueSAT, valueML);
        }

        // The rule of SATPedimentoBLL.IsValidCurrency: equal, or within the company's audit tolerance (Settings.AuditTolerance).
        private bool SameAmount(decimal valueSAT, decimal valueML)
        {
            if (valueSAT == valueML)
                return true;
            if (tolerance == null)
            {
                SupplyTrack.Objects.LoginInfo li = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
                SupplyTrack.Objects.Settings settings = new SupplyTrack.BLL.SettingsBLL(li).Select(new SupplyTrack.Objects.Settings { IdCompany = li.IdCompany }) is System.Collections.Generic.IList<SupplyTrack.Objects.Settings> list && list.Count > 0 ? list[0] : null;
                tolerance = settings != null ? settings.AuditTolerance : 0m;
            }
            return valueSAT > valueML - tolerance.Value && valueSAT < valueML + tolerance.Value;
        }

        [NonSerialized]
        private decimal? tolerance;
    }
}
