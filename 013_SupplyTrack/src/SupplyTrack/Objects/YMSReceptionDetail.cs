/*
 * Carries one detail row of a YMS reception: ids linking it to a reception, packing list, YMS
 * location and BL master, dates, transport, equipment, driver and receiver text, and Empty, Active
 * and Valid flags. The class carries SupplyTrackTableAttribute naming ST_YMSReceptionDetail, and
 * IdYMSReceptionDetail is the one property marked with KeyPropertyAttribute. Most id getters fold
 * zero and negatives into -1. The two date properties keep null internally but show
 * DateTime.MinValue outward, so either form means no date.
 */
using System;
using System.Web;
using SupplyTrack.Objects.Others;

namespace SupplyTrack.Objects
{
    [SupplyTrackTableAttribute("ST_YMSReceptionDetail")]
    public class YMSReceptionDetail 
    {
        /// <summary>
        /// -1 is the unset id, and the getter also reports 0 or negatives as -1, so a fresh object
        /// and one set to 0 look the same.
        /// </summary>
        protected int idYMSReceptionDetail = -1;
        protected int idYMSReception = -1;
        protected int idPackingList = -1;
        protected int idYMSLocation = -1;
        protected Nullable<DateTime> date = null;
        protected string login = string.Empty;
        protected string transportType = string.Empty;
        protected string transportSupplier = string.Empty;
        protected string trackingNumber = string.Empty;
        protected Nullable<DateTime> eTA = null;
        protected string equipmentNumber = string.Empty;
        protected string equipmentDescription = string.Empty;
        /// <summary>
        /// Text form of the location, kept apart from idYMSLocation; nothing in this class keeps
        /// the two in step.
        /// </summary>
        protected string yMSLocation = string.Empty;
        protected string receiver = string.Empty;
        protected string serialNumber = string.Empty;
        protected string brand = string.Empty;
        protected bool empty = false;
        /// <summary>
        /// Active starts false while the constructor sets Valid to true, so a new object is valid
        /// but inactive until a caller sets Active.
        /// </summary>
        protected bool active = false;
        protected string driver = string.Empty;
        protected string plates = string.Empty;
        protected string blMaster = string.Empty;
        protected int idBLMaster = -1;

        /// <summary>
        /// Unlike the other ids, IdException has no getter fold, so 0 or any negative value reads
        /// back as stored.
        /// </summary>
        protected int idException = -1;

        public YMSReceptionDetail() 
        {
            Valid = true;
        }

        public int IdException
        {
            get { return idException; }
            set { idException = value; }
        }

        public int IdBLMaster
        {
            get { return idBLMaster > 0 ? idBLMaster : -1; }
            set { idBLMaster = value; }
        }

        public string BlMaster
        {
            get { return blMaster; }
            set { blMaster = value; }
        }

        public string Plates
        {
            get { return plates; }
            set { plates = value; }
        }

        public string Driver
        {
            get { return driver; }
            set { driver = value; }
        }

        [KeyPropertyAttribute]
        public int IdYMSReceptionDetail
        {
            get { return idYMSReceptionDetail > 0 ? idYMSReceptionDetail : -1; }
            set { idYMSReceptionDetail = value; }
        }

        public int IdYMSReception
        {
            get { return idYMSReception > 0 ? idYMSReception : -1; }
            set { idYMSReception = value; }
        }

        public int IdPackingList
        {
            get { return idPackingList > 0 ? idPackingList : -1; }
            set { idPackingList = value; }
        }

        public int IdYMSLocation
        {
            get { return idYMSLocation > 0 ? idYMSLocation : -1; }
            set { idYMSLocation = value; }
        }

        public Nullable<DateTime> Date
        {
            // Never yields null: a stored null comes back as DateTime.MinValue, so callers test
            // for MinValue, not HasValue.
            get
            {
                if (!date.HasValue)
                    return DateTime.MinValue;
                else
                    return date;
            }
            set
            {
                // Both null and MinValue end up stored as null. The lifted comparison of a null
                // value with MinValue is false, so the else branch assigns that null; any other
                // date is stored as given.
                if (value == DateTime.MinValue)
                    date = null;
                else
                    date = value;
            }
        }

        public string Login
        {
            get { return login; }
            set { login = value; }
        }

        public string TransportType
        {
            get { return transportType; }
            set { transportType = value; }
        }

        public string TransportSupplier
        {
            get { return transportSupplier; }
            set { transportSupplier = value; }
        }

        public string TrackingNumber
        {
            get { return trackingNumber; }
            set { trackingNumber = value; }
        }

        public Nullable<DateTime> ETA
        {
            // Same mapping as Date: reading an unset ETA gives MinValue, and writing MinValue
            // clears it to null.
            get
            {
                if (!eTA.HasValue)
                    return DateTime.MinValue;
                else
                    return eTA;
            }
            set
            {
                if (value == DateTime.MinValue)
                    eTA = null;
                else
                    eTA = value;
            }
        }

        public string EquipmentDescription
        {
            get { return equipmentDescription; }
            set { equipmentDescription = value; }
        }

        public string YMSLocation
        {
            get { return yMSLocation; }
            set { yMSLocation = value; }
        }

        public string Receiver
        {
            get { return receiver; }
            set { receiver = value; }
        }

        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        public string Brand
        {
            get { return brand; }
            set { brand = value; }
        }

        public bool Empty
        {

            get { return empty; }
            set { empty = value; }
        }

        public bool Active
        {
            get { return active;}
            set { active = value;}
        }

        public string EquipmentNumber
        {
            get { return equipmentNumber;}
            set { equipmentNumber = value;}        
        }

        /// <summary>
        /// Auto-property, so its only default besides false comes from the constructor setting it
        /// true.
        /// </summary>
        public bool Valid { get; set; }
    }

}
