// Written for the build: no first-commit file holds MilestoneConfig; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MilestoneConfig
    {
        /// <summary>
        /// Active, Enabled, Exception, Inbound and IsBase are bool?, so each holds three states
        /// with null distinct from false, while the Customized flags below are plain bools that
        /// start false.
        /// </summary>
        public bool? Active { get; set; }
        public string Code { get; set; }
        public int Consecutive { get; set; }
        /// <summary>
        /// Virtual, so a derived class can override how the culture is read or stored.
        /// </summary>
        public virtual string Culture { get; set; }
        public string Description { get; set; }
        public bool? Enabled { get; set; }
        public bool? Exception { get; set; }
        public int IdBusinessEvent { get; set; } = -1;
        public int IdCompany { get; set; } = -1;
        public int IdDocumentType { get; set; } = -1;
        /// <summary>
        /// Nullable, unlike IdBusinessEvent, IdCompany and IdDocumentType, which start at -1 when
        /// not assigned.
        /// </summary>
        public int? IdMilestoneConfig { get; set; }
        public int? IdMilestoneConfigCustom { get; set; }
        public int? IdSupplierCustomer { get; set; }
        public bool? Inbound { get; set; }
        public bool CustomizedDescription { get; set; }
        public bool CustomizedEnable { get; set; }
        public bool CustomizedNotifications { get; set; }
        public bool CustomizedResponsible { get; set; }
        public string DocumentType { get; set; }
        public int IdMilestoneStatus { get; set; }
        public string StatusCode { get; set; }
        public bool? IsBase { get; set; }
        /// <summary>
        /// A plain DateTime that reads DateTime.MinValue until assigned, whereas
        /// ReminderIntervalHours below stays null when no interval is set.
        /// </summary>
        public System.DateTime ModifiedDate { get; set; }
        public int? ReminderIntervalHours { get; set; }
        /// <summary>Kind of location a document's city is taken from (DocumentReferenceBLL/DAL.GetCityByDocument).</summary>
        public enum LocationTypeEnum { C }
    }
}
