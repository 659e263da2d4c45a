// Written for the build: no first-commit file holds MovementNotice; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Marked Serializable so the runtime serializers can copy an instance field by field. Every
    /// property below is an auto-property, so each value is kept in its own backing field and no
    /// property is computed from another.
    /// </summary>
    [Serializable]
    public class MovementNotice
    {
        public string Acknowledgement { get; set; }
        public string ControlNumber { get; set; }
        /// <summary>
        /// Nullable, unlike MovementDate below: a notice whose creation date was never set holds
        /// null here, while MovementDate holds DateTime.MinValue.
        /// </summary>
        public DateTime? CreationDate { get; set; }
        public string CURP { get; set; }
        public string DestinationLocationCP { get; set; }
        public string DestinationLocationDomicilio { get; set; }
        /// <summary>
        /// The city, state and country ids of both locations start at 0, the int default. The Id...
        /// properties below start at -1, so the two groups use different values when nothing has
        /// been assigned.
        /// </summary>
        public int DestinationLocationIdCiudad { get; set; }
        public int DestinationLocationIdEstado { get; set; }
        public int DestinationLocationIdPais { get; set; }
        public string DestinationLocationNumeroEntidad { get; set; }
        public string DestinationLocationNumeroUbicacion { get; set; }
        public string DestinationLocationProgramNumber { get; set; }
        public string DestinationLocationRazonSocial { get; set; }
        public string DestinationLocationRFC { get; set; }
        /// <summary>
        /// Starts as an empty list, so detail lines can be added to a new notice with Add straight
        /// away. It is null only if a caller assigns null.
        /// </summary>
        public List<SupplyTrack.Objects.MovementNoticeDetail> Details { get; set; } = new List<SupplyTrack.Objects.MovementNoticeDetail>();
        public string FirmaElectronica { get; set; }
        public string Folio { get; set; }
        /// <summary>
        /// Each of these ids starts at -1, not 0, so a notice built with new and never filled
        /// carries -1 in every one of them.
        /// </summary>
        public int IdCompany { get; set; } = -1;
        public int IdCustoms { get; set; } = -1;
        public int IdDestinationLocation { get; set; } = -1;
        public int IdMovementNotice { get; set; } = -1;
        public int IdMovementNoticeType { get; set; } = -1;
        public int IdMovementType { get; set; } = -1;
        public int IdOperationType { get; set; } = -1;
        public int IdOriginLocation { get; set; } = -1;
        public int IdPatente { get; set; } = -1;
        /// <summary>
        /// A char with no initializer, so it holds '\0' until it is set.
        /// </summary>
        public char ModoCreacion { get; set; }
        public string NameElaborate { get; set; }
        public string NumeroProgramaDestino { get; set; }
        public string NumeroProgramaOrigen { get; set; }
        public string NumeroSerie { get; set; }
        public string OriginLocationCP { get; set; }
        public string OriginLocationDomicilio { get; set; }
        public int OriginLocationIdCiudad { get; set; }
        public int OriginLocationIdEstado { get; set; }
        public int OriginLocationIdPais { get; set; }
        public string OriginLocationNumeroEntidad { get; set; }
        public string OriginLocationNumeroUbicacion { get; set; }
        public string OriginLocationProgramNumber { get; set; }
        public string OriginLocationRazonSocial { get; set; }
        public string OriginLocationRFC { get; set; }
        public string Patente { get; set; }
        public string RFCDestino { get; set; }
        public string RFCOrigen { get; set; }
        public string TipoMovimiento { get; set; }
        public string TipoOperacion { get; set; }
        public string TipoTraslado { get; set; }
        public string UbicacionDestino { get; set; }
        public string UbicacionOrigen { get; set; }
        public bool chk { get; set; }
        public System.DateTime MovementDate { get; set; }
        public string value_ddl { get; set; }
    }
}
