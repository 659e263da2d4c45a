// Written for the build: no first-commit file holds MovementNoticeLocation; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Only IdMovementNoticeLocation starts at -1; the other int ids start at 0. Both validity
    /// dates start at DateTime.MinValue, so an unfilled range begins and ends on that same value.
    /// </summary>
    [Serializable]
    public class MovementNoticeLocation
    {
        public string Acknowledgement { get; set; }
        public string FirmaElectronica { get; set; }
        public int IdMovementNoticeLocation { get; set; } = -1;
        public string NumeroSerie { get; set; }
        public string ClavePlanta { get; set; }
        public string CURP { get; set; }
        /// <summary>
        /// Not nullable, so an end date that was never set cannot be told apart from
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime EndDateValidity { get; set; }
        public int IdAddressType { get; set; }
        public int IdCompany { get; set; }
        public int IdMovementType { get; set; }
        public int IdPatente { get; set; }
        public int IdUbicacion { get; set; }
        public string NameElaborate { get; set; }
        public System.DateTime StartDateValidity { get; set; }
    }
}
