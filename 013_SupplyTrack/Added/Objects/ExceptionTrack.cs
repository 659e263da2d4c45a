// Written for the build: no first-commit file holds ExceptionTrack; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Carries one exception record and its dispute data as serializable auto-properties with no
    /// logic. Most plain int ids start at -1, while Compania starts at 0 and the nullable detail
    /// ids (IdDetalleFactura, IdReleaseDetail and the like) start at null.
    /// </summary>
    [Serializable]
    public class ExceptionTrack
    {
        public int Compania { get; set; }
        public string CreatedBy { get; set; }
        public bool Critico { get; set; }
        public string Culture { get; set; }
        public string DocumentType { get; set; }
        /// <summary>
        /// Fecha, CreationDate and ReviewingDate are non-nullable, so an unset one reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Fecha { get; set; }
        /// <summary>
        /// GUIDMLUpdate is a Guid and GUIDString a separate string, and nothing here keeps them in
        /// step.
        /// </summary>
        public System.Guid GUIDMLUpdate { get; set; }
        public string GUIDString { get; set; }
        public int IdCausa { get; set; } = -1;
        public int? IdDetalleFactura { get; set; }
        public int? IdDetalleFacturaServicio { get; set; }
        public int IdDocument { get; set; } = -1;
        public int? IdDocumentoTransporte { get; set; }
        public int IdDocumentReference { get; set; } = -1;
        public int IdException { get; set; } = -1;
        public int IdFactorActor { get; set; } = -1;
        public int IdFactorEntity { get; set; } = -1;
        public string IdFactorUser { get; set; }
        public int IdForo { get; set; } = -1;
        public int IdMaxMinEvent { get; set; } = -1;
        public int IdOrder { get; set; } = -1;
        public int IdOrderDetail { get; set; } = -1;
        public int IdPunctuation { get; set; } = -1;
        public int? IdReleaseDetail { get; set; }
        public string Login { get; set; }
        public string Observaciones { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// TipoDocumento and DocumentType are two independent strings, and setting one leaves the
        /// other unchanged.
        /// </summary>
        public string TipoDocumento { get; set; }
        public int IdExceptionDispute { get; set; } = -1;
        public string Actor { get; set; }
        public string Description { get; set; }
        public string DisputeReason { get; set; }
        public int? IdWMSReception { get; set; }
        public string ReviewComment { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime ReviewingDate { get; set; }
        public string UserEmail { get; set; }
    }
}
