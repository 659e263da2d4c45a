/*
 * Carries one order's summary values (id, number, supplier name, creation and delivery dates,
 * location and currency), each kept in a private field behind a read/write property that stores
 * and returns it unchanged.
 */
using System;
using System.Xml.Serialization;

namespace SupplyTrack.Objects
{
    public class SimpleObjectOrderDetail
    {
        int id_orden;
        string numero_orden;
        string nombre_proveedor;
        /// <summary>
        /// Both DateTime fields are value types, so an instance whose dates were never set reports
        /// DateTime.MinValue rather than null.
        /// </summary>
        DateTime fecha_creacion;
        DateTime fecha_entrega;
        string ubicacion;
        string moneda;

        public int IdOrden
        {
            get { return id_orden; }
            set { id_orden = value; }
        }

        public string NumeroOrden
        {
            get { return numero_orden; }
            set { numero_orden = value; }
        }

        /// <summary>
        /// Proveedor reads and writes the nombre_proveedor field.
        /// </summary>
        public string Proveedor
        {
            get { return nombre_proveedor; }
            set { nombre_proveedor = value; }
        }

        public DateTime FechaCreacion
        {
            get { return fecha_creacion; }
            set { fecha_creacion = value; }
        }

        public DateTime FechaEntrega
        {
            get { return fecha_entrega; }
            set { fecha_entrega = value; }
        }

        public string Ubicacion
        {
            get { return ubicacion; }
            set { ubicacion = value; }
        }

        public string Moneda
        {
            get { return moneda; }
            set { moneda = value; }
        }
    }
}
