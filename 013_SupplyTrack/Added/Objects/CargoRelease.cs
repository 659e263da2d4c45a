// Written for the build: no first-commit file holds CargoRelease; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// The class inherits whatever Generic declares. Binary serialization also requires Generic
    /// itself to be serializable.
    /// </summary>
    [Serializable]
    public class CargoRelease : Generic
    {
        public int? Bundles { get; set; }
        public DateTime? Date { get; set; }
        public string DocumentStatus { get; set; }
        public string Driver { get; set; }
        public string DriverLicense { get; set; }
        public string EntryNumber { get; set; }
        /// <summary>
        /// The int Id* properties start at -1, but IdCustomer is nullable and starts null. Code
        /// testing for "no customer" must check for null, not -1.
        /// </summary>
        public int IdCargoRelease { get; set; } = -1;
        public int IdCompany { get; set; } = -1;
        public int IdCurrency { get; set; } = -1;
        public int? IdCustomer { get; set; }
        public int IdEquipment { get; set; } = -1;
        public int IdInvoice { get; set; } = -1;
        public int IdLocation { get; set; } = -1;
        public int IdLogisticRoute { get; set; } = -1;
        public int IdTransportSupplier { get; set; } = -1;
        public int IdTransportType { get; set; } = -1;
        public string ITN { get; set; }
        public bool ITNAutoAssigned { get; set; }
        public string Login { get; set; }
        /// <summary>
        /// Each group holds a destination location id, a packing list id and its own list of detail
        /// lines, giving the nesting release, then group, then detail. Like LstDestinationLocation,
        /// this list is null until assigned.
        /// </summary>
        public IList<SupplyTrack.Objects.CargoReleaseDetailGroup> LstCargoReleaseDetailGroup { get; set; }
        public IList<SupplyTrack.Objects.Ubicacion> LstDestinationLocation { get; set; }
        public string Number { get; set; }
        public string NumeroFactura { get; set; }
        public bool PackingList { get; set; }
        public string PRONumber { get; set; }
        public string Remarks { get; set; }
        public bool ReShipped { get; set; }
        /// <summary>
        /// SentToExternal and SentToExternalDate are set separately. Nothing here keeps the date
        /// null while the flag is false.
        /// </summary>
        public bool SentToExternal { get; set; }
        public DateTime? SentToExternalDate { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// A char that is never set holds '\0'.
        /// </summary>
        public char TipoOperacion { get; set; }
        public string TrackingNumber { get; set; }
        public string TruckNumber { get; set; }
        public string UserNameCR { get; set; }
        public double? Weight { get; set; }
        public string IdentificadorTransporte { get; set; }
        public string Location { get; set; }
        // the entity of the release's location (Pag_SearchCargoRelease's Entidad column)
        public string Entity { get; set; }
        public int? IdPackageType { get; set; }
        /// <summary>
        /// This is one string, not a collection. Any set of invoice-detail ids has to be packed
        /// into text and read back by the code that uses it.
        /// </summary>
        public string LstIdInvoiceDetails { get; set; }
        public int? UnitOfMeasure { get; set; }
    }
}
