/*
 * Data object for one cargo order detail row. It extends Generic with properties over protected
 * fields: its own id marked with KeyProperty, the cargo order and port entry detail ids it links,
 * a creation time and NoBulto.
 */
using System;
using System.Web;

namespace SupplyTrack.Objects
{
    public class CargoOrderDetail : Generic
    {
        #region Attributes
        [KeyProperty]
        public int IdCargoOrderDetail
        {
            get
            {
                return idCargoOrderDetail;
            }
            set
            {
                idCargoOrderDetail = value;
            }
        }

        public int IdCargoOrder
        {
            get
            {
                return idCargoOrder;
            }
            set
            {
                idCargoOrder = value;
            }
        }

        public int IdPortEntryDetail
        {
            get
            {
                return idPortEntryDetail;
            }
            set
            {
                idPortEntryDetail = value;
            }
        }

        public DateTime CreationDate
        {
            get
            {
                return creationDate;
            }

            set
            {
                creationDate = value;
            }
        }

        public int NoBulto
        {
            get { return noBulto; }
            set { noBulto = value; }
        }

        /// <summary>
        /// Ids default to -1 until assigned, and noBulto defaults to 0.
        /// </summary>
        protected int idCargoOrderDetail = -1;
        protected int idCargoOrder = -1;
        protected int idPortEntryDetail = -1;
        /// <summary>
        /// Taken from the local clock, not UTC, when the instance is constructed, and kept unless
        /// the setter replaces it.
        /// </summary>
        protected DateTime creationDate = DateTime.Now;
        protected int noBulto = 0;
        #endregion 
    }
}
