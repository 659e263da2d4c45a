/*
 * Serializable entity for ST_RelCargoReleaseDetailReceptionDetail that records how much of a
 * reception detail a cargo release detail takes, from which WMS storage, and how much of it was
 * reshipped. Its own id is the only key property. The three foreign ids read as -1 unless
 * positive, while the key and both quantities are returned exactly as stored.
 */
using System;


namespace SupplyTrack.Objects
{
    /// <summary>
    /// Class to manage the information of the table ST_RelCargoReleaseDetailReceptionDetail
    /// </summary>
    [Serializable]
    [SupplyTrackTableAttribute("ST_RelCargoReleaseDetailReceptionDetail")]
    public class RelCargoReleaseDetailReceptionDetail : Generic
    {
        #region Variables


        protected int idCargoReleaseDetail = -1;

        protected int idReceptionDetail = -1;

        /// <summary>
        /// Both quantities default to 0 and take any decimal, negatives included.
        /// </summary>
        protected decimal quantity = 0;

        protected int idStorageWMS = -1;

        protected decimal quantityReShipped = 0;

        protected int idRelCargoReleaseDetailReceptionDetail = -1;


        #endregion

        #region Propiedades


        /// <summary>
        /// Unlike the foreign ids, this key is returned unfiltered, so a stored 0 reads back as 0
        /// rather than -1.
        /// </summary>
        [KeyPropertyAttribute]
        public int IdRelCargoReleaseDetailReceptionDetail
        {
            get { return idRelCargoReleaseDetailReceptionDetail; }
            set { idRelCargoReleaseDetailReceptionDetail = value; }
        }

        public decimal QuantityReShipped
        {
            get { return quantityReShipped; }
            set { quantityReShipped = value; }
        }

        public int IdStorageWMS
        {
            get { return idStorageWMS > 0 ? idStorageWMS : -1; }
            set { idStorageWMS = value; }
        }

        public int IdCargoReleaseDetail
        {
            get { return idCargoReleaseDetail > 0 ? idCargoReleaseDetail : -1; }
            set { idCargoReleaseDetail = value; }
        }

        public int IdReceptionDetail
        {
            get { return idReceptionDetail > 0 ? idReceptionDetail : -1; }
            set { idReceptionDetail = value; }
        }

        public decimal Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }


        #endregion
    }
}
