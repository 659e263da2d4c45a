/*
 * Holds one received good in a warehouse reception. It links by id to the reception, packing list,
 * packing list detail, package identifier and location, and adds the date, the login and an
 * in-equipment flag. Every id getter, the IdWMSReceptionGood key included, maps zero or negative
 * values to -1. Date stores null while reading back DateTime.MinValue.
 */
using System;
namespace SupplyTrack.Objects
{
	/// <summary>
	/// WMSReceptionGood type definition.
	/// </summary>
	public class WMSReceptionGood
	{
		#region Variables
        /// <summary>
        /// All ids start at -1, the same value the getters report for any non-positive id.
        /// </summary>
        protected int idWMSReceptionGood = -1;
        protected int idWMSReception = -1;
        protected int idPackingList = -1;
        protected int idPackingListDetail = -1;
        protected int idPackageIdentifier = -1;
        protected int idWMSLocation = -1;
        protected DateTime? date = null;
        /// <summary>
        /// Starts empty, so Login only returns null if null is assigned.
        /// </summary>
        protected String login = String.Empty;
        
        protected Boolean inEquipment = false;

        #endregion

        #region Properties
        [KeyProperty()]
        public int IdWMSReceptionGood
        {
            get
            {
                // Unlike IdHistoricalCost in HistoricalCost, this key getter also maps 0 to -1.
                // For example, a record whose key is set to 0 reports -1.
                return idWMSReceptionGood > 0 ? idWMSReceptionGood : -1;
            }
            set
            {
                idWMSReceptionGood = value;
            }
        }
        
        public int IdWMSReception
        {
            get
            {
                return idWMSReception > 0 ? idWMSReception : -1;
            }
            set
            {
                idWMSReception = value;
            }
        }
        
        public int IdPackingList
        {
            get
            {
                return idPackingList > 0 ? idPackingList : -1;
            }
            set
            {
                idPackingList = value;
            }
        }
        
        public int IdPackingListDetail
        {
            get
            {
                return idPackingListDetail > 0 ? idPackingListDetail : -1;
            }
            set
            {
                idPackingListDetail = value;
            }
        }
        
        public int IdPackageIdentifier
        {
            get
            {
                return idPackageIdentifier > 0 ? idPackageIdentifier : -1;
            }
            set
            {
                idPackageIdentifier = value;
            }
        }
        
        public int IdWMSLocation
        {
            get
            {
                return idWMSLocation > 0 ? idWMSLocation : -1;
            }
            set
            {
                idWMSLocation = value;
            }
        }
        public DateTime? Date
        {
            get
            {
                // Never returns null: an unset date reads as DateTime.MinValue.
                if (date == null)
                    return new DateTime?(DateTime.MinValue);
                else
                    return date;
            }
            set
            {
                // Setting MinValue clears the stored date, the inverse of the getter.
                if (value == DateTime.MinValue)
                    date = null;
                else
                    date = value;
            }
        }
        public String Login
        {
            get
            {
                return login;
            }
            // Stored as given, with no trimming or null check.
            set
            {
                login = value;
            }
        }
        public Boolean InEquipment
        {
            get
            {
                return inEquipment;
            }
            set
            {
                // Defaults to false until assigned.
                inEquipment = value;
            }
        }
        #endregion

	}
}
