/*
 * Serializable link between a transport document and a shipper, with the shipper's location and
 * city. The document, shipper and location ids read as -1 unless positive.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Class to manage the information of the relationship between Shipper and TransportDocumentBL
    /// </summary>
    [Serializable]
    public class RelShippersBL : Generic
    {
        #region Variables

        protected int idTransportDocument = -1;

        protected int idShipper = -1;

        protected int idShipperLocation = -1;

		protected int idCity = -1;

		#endregion

        #region Propiedades

        /// <summary>
        /// IdCity returns the raw field, so a 0 or negative value set here comes back unchanged
        /// rather than as -1.
        /// </summary>
        public int IdCity
		{
			get { return idCity; }
			set { idCity = value; }
		}


		public int IdTransportDocument
        {
            get { return idTransportDocument > 0 ? idTransportDocument : -1; }
            set { idTransportDocument = value; }
        }

        public int IdShipper
        {
            get { return idShipper > 0 ? idShipper : -1; }
            set { idShipper = value; }
        }

        public int IdShipperLocation
        {
            get { return idShipperLocation > 0 ? idShipperLocation : -1; }
            set { idShipperLocation = value; }
        }

        #endregion


    }
}
