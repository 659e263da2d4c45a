/*
 * Carries a packing list detail id, a cargo release reception relation id and a shipped quantity;
 * the class is tagged with a table name, and both ids are marked KeyProperty(false).
 */
using System;

namespace SupplyTrack.Objects
{
    [Serializable, SupplyTrackTable("ST_RelPackingListDetailRelCargoReleaseDetailReceptionDetail")]
    public class RelPackingListDetailRelCargoReleaseDetailReceptionDetail : Generic
    {
        /// <summary>
        /// Id packing list detail
        /// </summary>
        [KeyProperty(false)]        
        public int IdPackingListDetail
        {
            get { return idPackingListDetail; }
            set { idPackingListDetail = value; }
        }

        /// <summary>
        /// Quantity shipped
        /// </summary>
        public decimal QuantityShipped
        {
            get { return quantityShipped; }
            set { quantityShipped = value; }
        }

        /// <summary>
        /// Id relation cargo release detail reception detail
        /// </summary>
        [KeyProperty(false)]
        public int IdRelCargoReleaseDetailReceptionDetail
        {
            // Any stored value of zero or below reads back as -1, so setting 0 returns -1 while
            // setting 7 returns 7; the setter itself stores whatever it is given.
            get { return (idRelCargoReleaseDetailReceptionDetail>0)?idRelCargoReleaseDetailReceptionDetail:-1; }
            set { idRelCargoReleaseDetailReceptionDetail = value; }
        }

        /// <summary>
        /// -1 marks an id that has not been set; only this id's getter turns non-positive values
        /// into -1, while IdPackingListDetail returns whatever was set, 0 included.
        /// </summary>
        protected int idRelCargoReleaseDetailReceptionDetail = -1;
        protected int idPackingListDetail = -1;
        protected decimal quantityShipped = 0;
    }
}
