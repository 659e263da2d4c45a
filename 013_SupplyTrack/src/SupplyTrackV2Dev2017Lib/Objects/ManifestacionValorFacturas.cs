/*
 * Plain data class of seven private fields behind public get/set properties that store and return
 * values unchanged, with no validation. Its strings have no initializer, so NumeroFactura and
 * ProveedorRazonSocial read as null on a fresh instance, while the four ids start at 0 and
 * FechaFactura at DateTime.MinValue.
 */
using System;


namespace SupplyTrack.Objects
{
    public class ManifestacionValorFacturas
    {
        /// <summary>
        /// idManifestacionValorFacturas and idManifestacionValor are separate ints; nothing here
        /// checks that they are set or that they refer to existing records.
        /// </summary>
        private int idManifestacionValorFacturas;
        private int idManifestacionValor;
        private int idProveedor;
        private int idFactura;
        private string numeroFactura;
        private DateTime fechaFactura;
        private string proveedorRazonSocial;

        public int IdManifestacionValorFacturas
        {
            get { return this.idManifestacionValorFacturas; }
            set { this.idManifestacionValorFacturas = value; }
        }

        public int IdManifestacionValor
        {
            get { return this.idManifestacionValor; }
            set { this.idManifestacionValor = value; }
        }

        public int IdProveedor
        {
            get { return this.idProveedor; }
            set { this.idProveedor = value; }
        }

        public int IdFactura
        {
            get { return this.idFactura; }
            set { this.idFactura = value; }
        }

        public string NumeroFactura
        {
            get { return this.numeroFactura; }
            set { this.numeroFactura = value; }
        }

        public DateTime FechaFactura
        {
            get { return this.fechaFactura; }
            set { this.fechaFactura = value; }
        }

        public string ProveedorRazonSocial
        {
            get { return this.proveedorRazonSocial; }
            set { this.proveedorRazonSocial = value; }
        }
    }
}
