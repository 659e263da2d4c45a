/*
 * Carries the rows and search criteria for a grid of milestone notification settings. The first
 * class is one row: nullable ids for the optional links, flags, and display text. The second class
 * holds the filter values, such as company, direction, culture and whether pending rows are
 * wanted.
 */
using System;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Binary serialization, as used for ViewState or session state, needs this attribute to accept
    /// instances of the class.
    /// </summary>
    [Serializable]
    public class GridMilestoneConfigNotification
    {
        public int? IdSupplierCustomer { get; set; }
        public int IdMilestoneConfig { get; set; }
        public int? IdMilestoneConfigCustom { get; set; }
        public int? IdNotificationRecipient { get; set; }
        public int? IdDistributionList { get; set; }
        public bool IsException { get; set; }
        public bool IsPending { get; set; }

        public string SupplierCustomerName { get; set; }
        public string MilestoneCode { get; set; }
        public string MilestoneName { get; set; }
        public string DocumentRelated { get; set; }
        public string MilestoneStatus { get; set; }
        public string NotificationCode { get; set; }
    }

    public class GridMilestoneConfigNotificationFinder
    {
        #region Properties

        public int IdCompany { get; set; }
        public int? IdSupplierCustomer { get; set; }
        public bool Inbound { get; set; }
        public string Identifier { get; set; }
        public string RecipientTypeString { get; set; }
        public string Culture { get; set; }
        public bool GetPending { get; set; }
        public bool? Active { get; set; }

        #endregion
    }
}
