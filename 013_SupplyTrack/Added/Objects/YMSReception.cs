// Written for the build: no first-commit file holds YMSReception; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// The -1 defaults cover IdCatGuardHouse, IdLocation and IdYMSReception; the lists start null,
    /// each bool starts false, and ReceivedQty starts at 0.
    /// </summary>
    [Serializable]
    public class YMSReception : Generic
    {
        public bool Condition { get; set; }
        /// <summary>
        /// Date is nullable and starts null, so code that reads it must handle the case where it
        /// has no value.
        /// </summary>
        public DateTime? Date { get; set; }
        public IList<SupplyTrack.Objects.YMSReceptionDetail> Details { get; set; }
        public string DriverName { get; set; }
        public int IdCatGuardHouse { get; set; } = -1;
        /// <summary>
        /// IdCompany is int? and starts null, unlike IdLocation and IdCatGuardHouse, which start at
        /// -1; a check for a missing id must use the right test for each.
        /// </summary>
        public int? IdCompany { get; set; }
        public int IdLocation { get; set; } = -1;
        public int IdYMSReception { get; set; } = -1;
        public string Login { get; set; }
        /// <summary>
        /// Both lists start null, so check them for null before you enumerate them or add to them.
        /// </summary>
        public IList<SupplyTrack.Objects.DocumentoTransporte> LstDocumentoTransporte { get; set; }
        public decimal ReceivedQty { get; set; }
        public string Remarks { get; set; }
        public string SendTo { get; set; }
        public string VehiclePlates { get; set; }
        public string BLNumber { get; set; }
        public bool Closed { get; set; }
        public string Receiver { get; set; }
        public bool ReceptionWithPackingList { get; set; }
        public bool WMSReceived { get; set; }
        public string Entity { get; set; }
        public string LocationNumber { get; set; }
        public string LocationDescription { get; set; }
    }
}
