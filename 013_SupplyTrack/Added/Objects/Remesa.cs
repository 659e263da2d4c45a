// Written for the build: no first-commit file holds Remesa; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// The Id fields of Remesa default to -1. ClaveEquipo, Number, Bundles, IdContainerType,
    /// IdPartialShipment and IdSelectInvoice default to 0.
    /// </summary>
    [Serializable]
    public class Remesa
    {
        public int ClaveEquipo { get; set; }
        public string EDocument { get; set; }
        public int IdDoda { get; set; } = -1;
        public int IdEquipment { get; set; } = -1;
        public int IdPrepedimento { get; set; } = -1;
        public int IdRecintoFiscalizado { get; set; } = -1;
        public int IdRemesa { get; set; } = -1;
        public int Number { get; set; }
        public string Seals { get; set; }
        /// <summary>
        /// SentCustomBroker and DateSentCustomBroker are set separately; nothing in the class keeps
        /// them in step.
        /// </summary>
        public bool SentCustomBroker { get; set; }
        public string VehicleNumber { get; set; }
        public bool AgregarComentarioFactura { get; set; }
        public string BrandsNumbersBulks { get; set; }
        public int Bundles { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// DateCreation, FechaModificacion and FechaModulacion are non-nullable, so they read
        /// DateTime.MinValue until assigned.
        /// </summary>
        public System.DateTime DateCreation { get; set; }
        public System.DateTime? DateSentCustomBroker { get; set; }
        public System.DateTime FechaModificacion { get; set; }
        public System.DateTime FechaModulacion { get; set; }
        public string IdentificadorTransporte { get; set; }
        public string LoginModificacion { get; set; }
        public string LoginModulacion { get; set; }
        /// <summary>
        /// PesoBruto is nullable, so an unknown weight (null) stays distinct from a weight of zero.
        /// </summary>
        public decimal? PesoBruto { get; set; }
        public string UserCreated { get; set; }
        public string Vehicle { get; set; }
        public string CAAT { get; set; }
        public int IdContainerType { get; set; }
        public int IdPartialShipment { get; set; }
        public int IdSelectInvoice { get; set; }
        public string NumeroFactura { get; set; }
        public string NumeroPedimento { get; set; }
        public string OrgCont { get; set; }
    }
}
