/*
 * Carries filter values for an inventory dashboard query, with -1 as each id's default. Only
 * Culture transforms its input; the id setters store values unchanged, so 0 stays 0.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// clase InventoryDashboardFinder
    /// </summary>
    public class InventoryDashboardFinder
    {
        public int IdLocation
        {
            get { return idLocation; }
            set { idLocation = value; }
        }
        public string Culture
        {
            get { return culture; }
            set 
            { 
                // A value of length 0 or 1 clears the culture to empty. A null value throws
                // NullReferenceException when Length is read.
                if (value.Length > 1)
                {
                    // Keeps only the first two characters, the first upper-cased and the second
                    // lower-cased, so "en-US" becomes "En" and "ES" becomes "Es".
                    culture = value.Substring(0, 1).ToUpper() + value.Substring(1, 1).ToLower();
                }
                else
                {
                    culture = string.Empty;
                }
            }
        }
        public int IdEntity
        {
            get { return idEntity; }
            set { idEntity = value; }
        }
        public int IdSupplierCustomer
        {
            get { return idSupplierCustomer; }
            set { idSupplierCustomer = value; }
        }
        public int IdPartModel
        {
            get { return idPartModel; }
            set { idPartModel = value; }
        }

        #region miembros de InventoryDashboardFinder

        protected int idPartModel = -1;
        protected int idSupplierCustomer = -1;
        protected int idEntity = -1;
        protected DateTime currentDate = DateTime.Now;
        protected string culture = string.Empty;
        protected int idLocation = -1;

        #endregion
    }
}
