// Written for the build: no first-commit file holds ExceptionTrackFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Holds the filters for a search of exception records. Every Id property starts at -1,
    /// Compania at 0, and Culture and User at null.
    /// </summary>
    [Serializable]
    public class ExceptionTrackFinder
    {
        /// <summary>
        /// Compania has no initializer, so it reads 0 unless set, unlike the -1 of each Id filter
        /// below it.
        /// </summary>
        public int Compania { get; set; }
        public string Culture { get; set; }
        public int IdCargoReleaseDetail { get; set; } = -1;
        public int IdDetalleFactura { get; set; } = -1;
        public int IdDetalleFacturaServicio { get; set; } = -1;
        public int IdDocumentoTransporte { get; set; } = -1;
        public int IdException { get; set; } = -1;
        public int IdExceptionDispute { get; set; } = -1;
        public int IdMaxMinEvent { get; set; } = -1;
        public int IdPackingList { get; set; } = -1;
        public int IdRelease { get; set; } = -1;
        public int IdReleaseDetail { get; set; } = -1;
        public int IdReporteCoberturas { get; set; } = -1;
        public int IdWMSReception { get; set; } = -1;
        public int IdWMSReceptionDetail { get; set; } = -1;
        public string User { get; set; }
    }
}
