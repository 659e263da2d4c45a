/*
 * Extends a customer inventory detail row with fields from its parent inventory, model and unit,
 * and derives display strings from them. PendingQuantity is recomputed on each read, so the three
 * quantity texts stay consistent without extra stored state.
 */
using System;
using Resources;

namespace SupplyTrack.Objects
{
    public class CustomerInventoryDetailView : CustomerInventoryDetail
    {
        #region Properties

        public string CustomerInventoryNumber { get; set; }
        public DateTime CustomerInventoryIssueDate { get; set; }
        public Guid CustomerInventoryGuid { get; set; }
        public string ModelNumber { get; set; }
        public string ModelDescription { get; set; }
        public double SettledQuantity { get; set; }
        public string UnitName { get; set; }
        /// <summary>
        /// Remaining amount: Quantity 10 with SettledQuantity 3.5 gives 6.5. The result is negative
        /// when SettledQuantity exceeds Quantity.
        /// </summary>
        public double PendingQuantity { get { return Quantity - SettledQuantity; } }

        public string CustomerInventoryURL
        {
            get
            {
                return Tools.Urls.CustomerInventory_Edit(CustomerInventoryGuid);
            }
        }

        public string CustomerInventoryIssueDateText
        {
            get
            {
                // The pattern comes from the resource file, so changing that resource changes
                // every date shown here.
                return CustomerInventoryIssueDate.ToString(Resources.SupplyTrack.DateFormat);
            }
        }

        public string QuantityText
        {
            get
            {
                // Uses four fixed decimals followed by the unit: 6.5 with UnitName "kg" gives
                // "6.5000 kg". The decimal separator follows the current culture.
                return Quantity.ToString("0.0000") + " " + UnitName;
            }
        }

        public string SettledQuantityText
        {
            get
            {
                return SettledQuantity.ToString("0.0000") + " " + UnitName;
            }
        }

        public string PendingQuantityText
        {
            get
            {
                return PendingQuantity.ToString("0.0000") + " " + UnitName;
            }
        }

        #endregion
    }
}
