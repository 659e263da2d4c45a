/*
 * Holds one link between an IdFactura and an IdMovimiento, with a TipoFactura flag, an Activo
 * flag, an optional IdMovimientoPago and a decimal Cantidad. The class carries
 * SupplyTrackTableAttribute naming ST_RelFacturaMovimiento, and both link ids carry
 * KeyPropertyAttribute(false).
 */
using System;
using SupplyTrack.Objects.Others;

namespace SupplyTrack.Objects
{
    [SupplyTrackTableAttribute("ST_RelFacturaMovimiento")]
    public class RelFacturaMovimiento : Generic
    {

        protected int idFactura = -1;
        protected int idMovimiento = -1;
        protected bool tipoFactura = true;
        protected bool activo = true;
        protected int idMovimientoPago = -1;

        public Decimal cantidad = new decimal();

        #region Getter/Setter

        [KeyPropertyAttribute(false)]
        public int IdFactura
        {
            // Any stored value of zero or below reads back as -1, so setting 0 returns -1 and
            // setting 42 returns 42; IdMovimiento and IdMovimientoPago fold the same way.
            get { return idFactura > 0 ? idFactura : -1; }
            set { idFactura = value; }
        }

        [KeyPropertyAttribute(false)]
        public int IdMovimiento
        {
            get { return idMovimiento > 0 ? idMovimiento : -1; }
            set { idMovimiento = value; }
        }

        public bool TipoFactura
        {
            get { return tipoFactura; }
            set { tipoFactura = value; }
        }

        public bool Activo
        {
            get { return activo; }
            set { activo = value; }
        }

        public int IdMovimientoPago
        {
            get { return idMovimientoPago > 0 ? idMovimientoPago : -1; }
            set { idMovimientoPago = value; }
        }

        public decimal Cantidad
        {
            get { return cantidad; }
            set { cantidad = value; }
        }
        #endregion

    }

  
}
