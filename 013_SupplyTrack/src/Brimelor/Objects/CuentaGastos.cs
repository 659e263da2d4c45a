/*
 * Holds one CuentaGastos record as plain values: text fields, decimal amounts and a log string,
 * each kept in a private field behind a public property with a getter and a setter. No member
 * computes, checks or links one value to another. The code that fills an instance decides what
 * each amount means and keeps the amounts consistent. Properties can be set in any order, and a
 * value never set reads as null for text and 0 for decimals.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// The class has no constructor and no methods, so a new instance starts with every field at
    /// its default until a caller assigns it.
    /// </summary>
    public class CuentaGastos
    {
        /// <summary>
        /// These text fields hold identifiers exactly as given, with no trimming, format check or
        /// length limit.
        /// </summary>
        private string _EmpresaImportadora;
        private string _Aduana;
        private string _Seccion;
        private string _Patente;
        private string _Pedimento;
        private string _Referencia;
        private string _CuentaGastosFolioFactura;
        /// <summary>
        /// The date is kept as a string, so its format and any parsing or comparison are left to
        /// the code that sets and reads it.
        /// </summary>
        private string _FechaCuenta;
        /// <summary>
        /// The currency is free text with no check against a fixed list.
        /// </summary>
        private string _Moneda;
        /// <summary>
        /// These amounts are decimal, so sums made from them avoid binary floating-point rounding,
        /// but nothing here restricts their sign or scale.
        /// </summary>
        private decimal _Impuestos;
        private decimal _PedimentoFranjaAmarilla;
        private decimal _HonorariosAgenteAduanal;
        private decimal _Fletes;
        private decimal _ServiciosComplementarios;
        private decimal _Otros;
        private decimal _DolaresCuenta;
        private decimal _IVA;
        /// <summary>
        /// Total is stored, not derived: changing any other amount leaves it unchanged until a
        /// caller assigns it again.
        /// </summary>
        private decimal _Total;
        /// <summary>
        /// This value is stored as a decimal rather than text, so it keeps no leading zeros or
        /// letters.
        /// </summary>
        private decimal _NoFacturaCuentaAmericana;
        private decimal _CuentaAmericana;
        /// <summary>
        /// This currency field is separate from Moneda, and the two can hold different values.
        /// </summary>
        private string _MonedaCtaUSA;
        private decimal _IvaOtrosGastos;
        private decimal _IvaFletes;
        private decimal _RetencionFletes;
        private decimal _RetencionISR;
        private decimal _RetencionIVA;
        /// <summary>
        /// Log is a plain string with no size cap. Writing it replaces the previous text rather
        /// than adding to it.
        /// </summary>
        private string _Log;

        /// <summary>
        /// Each property below reads and writes only its own backing field, with no side effects.
        /// </summary>
        public string EmpresaImportadora
        {
            get { return _EmpresaImportadora; }
            set { _EmpresaImportadora = value; }
        }
        public string Aduana
        {
            get { return _Aduana; }
            set { _Aduana = value; }
        }
        public string Seccion
        {
            get { return _Seccion; }
            set { _Seccion = value; }
        }
        public string Patente
        {
            get { return _Patente; }
            set { _Patente = value; }
        }
        public string Pedimento
        {
            get { return _Pedimento; }
            set { _Pedimento = value; }
        }
        public string Referencia
        {
            get { return _Referencia; }
            set { _Referencia = value; }
        }
        public string CuentaGastosFolioFactura
        {
            get { return _CuentaGastosFolioFactura; }
            set { _CuentaGastosFolioFactura = value; }
        }
        public string FechaCuenta
        {
            get { return _FechaCuenta; }
            set { _FechaCuenta = value; }
        }
        public string Moneda
        {
            get { return _Moneda; }
            set { _Moneda = value; }
        }
        public decimal Impuestos
        {
            get { return _Impuestos; }
            set { _Impuestos = value; }
        }
        public decimal PedimentoFranjaAmarilla
        {
            get { return _PedimentoFranjaAmarilla; }
            set { _PedimentoFranjaAmarilla = value; }
        }
        public decimal HonorariosAgenteAduanal
        {
            get { return _HonorariosAgenteAduanal; }
            set { _HonorariosAgenteAduanal = value; }
        }
        public decimal Fletes
        {
            get { return _Fletes; }
            set { _Fletes = value; }
        }
        public decimal ServiciosComplementarios
        {
            get { return _ServiciosComplementarios; }
            set { _ServiciosComplementarios = value; }
        }
        public decimal Otros
        {
            get { return _Otros; }
            set { _Otros = value; }
        }
        public decimal DolaresCuenta
        {
            get { return _DolaresCuenta; }
            set { _DolaresCuenta = value; }
        }
        public decimal IVA
        {
            get { return _IVA; }
            set { _IVA = value; }
        }
        /// <summary>
        /// Assigning Total does not check it against the other amounts.
        /// </summary>
        public decimal Total
        {
            get { return _Total; }
            set { _Total = value; }
        }
        public decimal NoFacturaCuentaAmericana
        {
            get { return _NoFacturaCuentaAmericana; }
            set { _NoFacturaCuentaAmericana = value; }
        }
        public decimal CuentaAmericana
        {
            get { return _CuentaAmericana; }
            set { _CuentaAmericana = value; }
        }
        public string MonedaCtaUSA
        {
            get { return _MonedaCtaUSA; }
            set { _MonedaCtaUSA = value; }
        }
        public decimal IvaOtrosGastos
        {
            get { return _IvaOtrosGastos; }
            set { _IvaOtrosGastos = value; }
        }
        public decimal IvaFletes
        {
            get { return _IvaFletes; }
            set { _IvaFletes = value; }
        }
        public decimal RetencionFletes
        {
            get { return _RetencionFletes; }
            set { _RetencionFletes = value; }
        }
        public decimal RetencionISR
        {
            get { return _RetencionISR; }
            set { _RetencionISR = value; }
        }
        public decimal RetencionIVA
        {
            get { return _RetencionIVA; }
            set { _RetencionIVA = value; }
        }
        public string Log
        {
            get { return _Log; }
            set { _Log = value; }
        }
    }
}
