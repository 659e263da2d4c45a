// Written for the build: no first-commit file holds PartialShipment; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Most Id members default to -1, but IdTransportista is a nullable int that starts null, and
    /// IdContainerType and IdRemesa start at 0.
    /// </summary>
    [Serializable]
    public class PartialShipment
    {
        /// <summary>
        /// Compra is a bool here, while ParteModeloWS.Compra is a string, so one cannot be assigned
        /// to the other directly.
        /// </summary>
        public bool Compra { get; set; }
        public string Containers { get; set; }
        public int IdCompania { get; set; } = -1;
        public int IdContainer { get; set; } = -1;
        public int IdCountry { get; set; } = -1;
        public int IdEntryNumber { get; set; } = -1;
        public int IdPartialShipment { get; set; } = -1;
        public int IdPrepedimento { get; set; } = -1;
        public int? IdTransportista { get; set; }
        public string ITN { get; set; }
        public string PlateNumber { get; set; }
        /// <summary>
        /// ShipmentNumber and Bultos are nullable longs, so a value that was never set (null) stays
        /// distinct from 0.
        /// </summary>
        public long? ShipmentNumber { get; set; }
        public string AduanaDespacho { get; set; }
        public long? Bultos { get; set; }
        public string ClavePedimento { get; set; }
        public string Comentario { get; set; }
        public string CreatedBy { get; set; }
        public string DatosVehiculo { get; set; }
        public string EntryNumber { get; set; }
        public int IdContainerType { get; set; }
        public string IdentificadorTransporte { get; set; }
        public int IdRemesa { get; set; }
        /// <summary>
        /// ITNStatus is an int that starts at 0 and sits beside the string ITN.
        /// </summary>
        public int ITNStatus { get; set; }
        public string Login { get; set; }
        public string NombreTransportista { get; set; }
        public string NumeroFactura { get; set; }
        public string NumeroPedimento { get; set; }
        public string Patente { get; set; }
        public string SerialNumber { get; set; }
        /// <summary>
        /// The Transportista-prefixed members are plain strings and ints kept on the shipment
        /// itself, next to IdTransportista; TransportistaIdCiudad and TransportistaIdEstado start
        /// at 0, not -1.
        /// </summary>
        public string TransportistaCAAT { get; set; }
        public string TransportistaCurp { get; set; }
        public string TransportistaDireccion { get; set; }
        public int TransportistaIdCiudad { get; set; }
        public int TransportistaIdEstado { get; set; }
        public string TransportistaRazonSocial { get; set; }
        public string TransportistaRFC { get; set; }
        public string VehicleModel { get; set; }
    }
}
