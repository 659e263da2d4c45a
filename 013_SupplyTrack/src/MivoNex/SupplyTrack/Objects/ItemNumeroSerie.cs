/*
 * A serializable record that the SupplyTrackTable attribute maps to the table named
 * "ST_ItemNumeroSerie". It links a detail id to the NumeroSerie string.
 */
namespace SupplyTrack.Objects{
	using System;


	[Serializable()]
	[SupplyTrackTable("ST_ItemNumeroSerie")]
	public class ItemNumeroSerie : Generic{
		#region Atributos GET / SET
        public int IdDetalleFactura {
            // A stored value of zero or below reads back as -1, so 0 is reported as unset.
            get { return idDetalleFactura > 0 ? idDetalleFactura : -1; }
            set { this.idDetalleFactura = value; }
        }
        public string NumeroSerie {
            get { return numeroSerie; }
            set { this.numeroSerie = value; }
        }
		#endregion
		#region Atributos
		protected int idDetalleFactura	= -1;
        protected string numeroSerie	= string.Empty;
		#endregion

		#region Constructor
        public ItemNumeroSerie(){ }
		#endregion
	}
}
