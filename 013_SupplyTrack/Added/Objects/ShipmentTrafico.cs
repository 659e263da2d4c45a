// Written for the build: no first-commit file holds ShipmentTrafico; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Every property here is a value type or a string, so serializing it needs no other
    /// serializable type.
    /// </summary>
    [Serializable]
    public class ShipmentTrafico
    {
        public string CommentUrgent { get; set; }
        public DateTime CreatedDate { get; set; }
        /// <summary>
        /// DateUrgent is non-nullable, so it reads DateTime.MinValue when no date was set, even
        /// while IsUrgent is false.
        /// </summary>
        public DateTime DateUrgent { get; set; }
        /// <summary>
        /// These ids read -1 when unset, while IdShipmentOf below is nullable and reads null
        /// instead.
        /// </summary>
        public int IdCompany { get; set; } = -1;
        public int IdCustomsBroker { get; set; } = -1;
        public int IdOfficeLocation { get; set; } = -1;
        public int? IdShipmentOf { get; set; }
        public int IdShipmentTrafico { get; set; } = -1;
        /// <summary>
        /// Inbound and OperationType are single chars that read '\0' until set.
        /// </summary>
        public char Inbound { get; set; }
        public bool IsUrgent { get; set; }
        public char OperationType { get; set; }
        public string ReceivedBy { get; set; }
        public bool SendNotification { get; set; }
        public string Status { get; set; }
        public string strSearch { get; set; }
        public string TrackingNumber { get; set; }
        public string UserUrgent { get; set; }
        public System.DateTime ModifiedDate { get; set; }
    }
}
