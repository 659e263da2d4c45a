// Written for the build: no first-commit file holds CargoExtra; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CargoExtra
    {
        /// <summary>
        /// MemberwiseClone copies each property into a new object. Every member is a string, int or
        /// decimal, so changing the copy never changes the original. The result is typed object, so
        /// callers must cast it to CargoExtra.
        /// </summary>
        public object Clone() { return MemberwiseClone(); }
        public string Culture { get; set; }
        public string EquipmentNumber { get; set; }
        public decimal EstimatedTotal { get; set; }
        /// <summary>
        /// Every Id* property starts at -1, so an id never assigned still reads -1. Monto,
        /// Quantity, Total and the other numbers start at 0.
        /// </summary>
        public int IdAnexo { get; set; } = -1;
        public int IdCargoExtraDocumento { get; set; } = -1;
        public int IdDocumentoTransporte { get; set; } = -1;
        public int IdInvoiceDetailService { get; set; } = -1;
        public int IdInvoiceNumber { get; set; } = -1;
        public int IdMoneda { get; set; } = -1;
        public int IdOrderDetail { get; set; } = -1;
        public int IdPackingList { get; set; } = -1;
        public int IdPais { get; set; } = -1;
        public int IdQuote { get; set; } = -1;
        public int IdServicio { get; set; } = -1;
        public int IdTypeCost { get; set; } = -1;
        public decimal Monto { get; set; }
        /// <summary>
        /// MontoOriginal and OriginalQuantity are set apart from Monto and Quantity. Nothing in the
        /// class copies one into the other or compares them.
        /// </summary>
        public decimal MontoOriginal { get; set; }
        public decimal OriginalQuantity { get; set; }
        public decimal Quantity { get; set; }
        public string ServiceType { get; set; }
        public string Tipo { get; set; }
        public string TipoPago { get; set; }
        public decimal Total { get; set; }
        public int Difference { get; set; }
        public int Item { get; set; }
    }
}
