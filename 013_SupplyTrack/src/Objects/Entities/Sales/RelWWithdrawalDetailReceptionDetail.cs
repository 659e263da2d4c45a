/*
 * Serializable entity for ST_RelWWithdrawalDetailReceptionDetail that ties a withdrawal detail to
 * a reception detail, with a quantity and a WMS storage id. The two detail ids together form the
 * key properties. Every id reads as -1 unless positive, and the quantity is returned as stored.
 */
using System;


namespace SupplyTrack.Objects
{
    /// <summary>
    /// Class to manage the information of the table ST_RelWWithdrawalDetailReceptionDetail
    /// </summary>
    [Serializable]
    [SupplyTrackTableAttribute("ST_RelWWithdrawalDetailReceptionDetail")]
    public class RelWWithdrawalDetailReceptionDetail : Generic
    {
        #region Variables


        protected int idWWithdrawalDetail = -1;

        protected int idReceptionDetail = -1;

        /// <summary>
        /// Defaults to 0 and has no range check, so negative values are kept.
        /// </summary>
        protected decimal quantity = 0;

        protected int idStorageWMS = -1;

        #endregion

        #region Propiedades


        /// <summary>
        /// Not a key property; a 0 or negative storage id reads as -1.
        /// </summary>
        public int IdStorageWMS
        {
            get { return idStorageWMS > 0 ? idStorageWMS : -1; }
            set { idStorageWMS = value; }
        }

        [KeyPropertyAttribute(false)]
        public int IdWWithdrawalDetail
        {
            get { return idWWithdrawalDetail > 0 ? idWWithdrawalDetail : -1; }
            set { idWWithdrawalDetail = value; }
        }

        [KeyPropertyAttribute(false)]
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
