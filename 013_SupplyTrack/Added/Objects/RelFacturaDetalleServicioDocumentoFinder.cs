// Written for the build: no first-commit file holds RelFacturaDetalleServicioDocumentoFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Holds nine ids that each start at -1, a Referencia string and two bool flags, with no logic
    /// of its own.
    /// </summary>
    [Serializable]
    public class RelFacturaDetalleServicioDocumentoFinder
    {
        /// <summary>
        /// The two bools default to false, so unlike the ids, whose -1 tells an unassigned id from
        /// one set to 0, they have no separate unset state.
        /// </summary>
        public bool ExtraChargesInvoice { get; set; }
        public int IdCargoExtra { get; set; } = -1;
        public int IdDetalleServicio { get; set; } = -1;
        public int IdDocumento { get; set; } = -1;
        public int IdInsurance { get; set; } = -1;
        public int IdInvoiceDetail { get; set; } = -1;
        public int IdInvoiceSCM { get; set; } = -1;
        public int IdPedimentoContribution { get; set; } = -1;
        public int IdSCMInvoiceException { get; set; } = -1;
        public int IdTipoDocumento { get; set; } = -1;
        public string Referencia { get; set; }
        public bool ThirdPartyBL { get; set; }
    }
}
