/*
 * Holds invoice header data as a property bag on Generic. Each property passes straight to a
 * protected field, except FechaFactura, which translates between null and DateTime.MinValue.
 */
using System;
using IBatisNet.DataMapper;
using System.Resources;
using System.Web;

namespace SupplyTrack.Objects
{
    public class IssuesInvoiceOBJ : Generic
    {
        protected int idFactura=0;
        protected int idProveedor;
        protected int idCompania;
        protected string numeroFactura;
        protected Nullable<DateTime> fechaFactura;
        protected decimal  total;
        protected string razonSocial;
        protected string supplier;
        /// <summary>
        /// A new instance reports -1 here and 0 for IdFactura. IdProveedor and IdCompania keep the
        /// language default of 0, and the string fields keep null.
        /// </summary>
        protected int idTransportista=-1;
        public string Supplier
        {
            get { return this.supplier; }
            set { this.supplier = value; }
        }
        public string RazonSocial
        {
            get { return this.razonSocial; }
            set { this.razonSocial = value; }
        }
        public int IdFactura
        {
            get { return this.idFactura; }
            set { this.idFactura = value; }
        }
        public int IdProveedor
        {
            get { return this.idProveedor; }
            set { this.idProveedor = value; }
        }

        public int IdCompania
        {
            get { return this.idCompania; }
            set { this.idCompania = value; }
        }

        public string NumeroFactura
        {
            get { return this.numeroFactura; }
            set { this.numeroFactura = value; }
        }

        public Nullable<DateTime> FechaFactura
        {
            // The getter never yields null: an empty date comes back as DateTime.MinValue. The
            // setter stores both null and DateTime.MinValue as null, so setting MinValue and
            // reading it back gives MinValue while the field holds no value.
            get { if (!this.fechaFactura.HasValue) return DateTime.MinValue; else return fechaFactura; }
            set { if (value == DateTime.MinValue) this.fechaFactura = null; else this.fechaFactura = value; }
        }

        public decimal Total
        {
            get { return this.total; }
            set { this.total = value; }
        }
        public int IdTransportista 
        { 
            get { return this.idTransportista; } 
            set { this.idTransportista = value; } 
        }
        

    }
}
