// Written for the build: no first-commit file holds MaterialStructureActual; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Serializable, and it holds PreviousMaterialStructureActual, so serializing one record also
    /// serializes the chain of earlier records it points to.
    /// </summary>
    [Serializable]
    public class MaterialStructureActual : IFlexField
    {
        public int AttempCountConsumption { get; set; }
        public bool Consumption { get; set; }
        /// <summary>
        /// DateSent and ModifiedDate are plain DateTime values that read DateTime.MinValue until
        /// assigned, whereas EndDate and StartDate are nullable.
        /// </summary>
        public DateTime DateSent { get; set; }
        public DateTime? EndDate { get; set; }
        public string FlexField1 { get; set; }
        public int IdCompany { get; set; } = -1;
        public string Identifier { get; set; }
        public int IdInvoiceDetail { get; set; } = -1;
        public int IdMaterialStructureActual { get; set; } = -1;
        public int IdModel { get; set; } = -1;
        public int IdOrderDetail { get; set; } = -1;
        /// <summary>
        /// Nullable, while the other ids in this class default to -1 when not assigned.
        /// </summary>
        public int? IdPart { get; set; }
        public int IdProcessingFile { get; set; } = -1;
        public DateTime ModifiedDate { get; set; }
        public string NumeroEntidad { get; set; }
        public string NumeroModelo { get; set; }
        public string NumeroParte { get; set; }
        /// <summary>
        /// A char, so an unset origin reads '\0'.
        /// </summary>
        public char Origin { get; set; }
        /// <summary>
        /// Points to another record of the same type and defaults to null, which ends the chain.
        /// </summary>
        public SupplyTrack.Objects.MaterialStructureActual PreviousMaterialStructureActual { get; set; }
        public decimal RequiredQty { get; set; }
        public string REV { get; set; }
        public int SalesOrderItem { get; set; }
        public string SalesOrderNumber { get; set; }
        public decimal Scrap { get; set; }
        public DateTime? StartDate { get; set; }
        public int UOM { get; set; }
        public string UOMName { get; set; }
        public string UOMType { get; set; }
        public bool Used { get; set; }
    }
}
