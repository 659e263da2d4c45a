/*
 * Data holder for an invoice tied to an SAT pedimento. It has two int id properties starting at 0,
 * and public fields for the invoice date, number, terms, currency, values, country, state, and the
 * supplier's identity and address.
 */
using System;

namespace SupplyTrack.Objects
{
    public class SATPedimentoFactura
    {
        private int _IdSATPedimento;
        private int _IdSATPedimentoFactura;
        /// <summary>
        /// Only FechaFacturacion is nullable. ValorDolares and ValorMonedaExtranjera are plain
        /// decimals, so an unset value reads as 0 and cannot be told apart from a real zero.
        /// </summary>
        public System.Nullable<System.DateTime> FechaFacturacion;
        public string NumeroFactura;
        public string ClaveTerminoFacturacion;
        public string ClaveMoneda;
        public decimal ValorDolares;
        public decimal ValorMonedaExtranjera;
        public string ClavePaisFacturacion;
        public string ClaveEntidadFederativaFacturacion;
        public string ProveedorMercancia;
        public string IdentificadorFiscalProveedor;
        public string CalleDomicilioProveedor;
        public string NumeroInteriorProveedor;
        public string NumeroExteriorProveedor;
        public string CodigoPostalProveedor;
        public string MunicipioCiudadProveedor;

        public int IdSATPedimento
        {
            get { return _IdSATPedimento; }
            set { _IdSATPedimento = value; }
        }

        public int IdSATPedimentoFactura
        {
            get { return _IdSATPedimentoFactura; }
            set { _IdSATPedimentoFactura = value; }
        }

        /// <summary>
        /// Constructor de la clase SATPedimentoFactura.cs
        /// </summary>
        public SATPedimentoFactura()
        { }
    }
}
