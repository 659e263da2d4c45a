// Written for the build: no first-commit file holds CargoOrder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CargoOrder
    {
        public string CargoOrderNumber { get; set; }
        public string Culture { get; set; }
        public int IdCargoOrder { get; set; } = -1;
        public int? IdCompany { get; set; }
        public int IdOfficeLocation { get; set; } = -1;
        public string IDsCompania { get; set; }
        public char OperationType { get; set; }
        public string Value { get; set; }
        public decimal AmountFreight { get; set; }
        public char BillTo { get; set; }
        public string Carrier { get; set; }
        public DateTime? CreationDate { get; set; }
        /// <summary>The date the cargo was received and the date the carrier took it out (ShipmentTraficoPDADF sets them;
        /// CargoOrderBLL.UpdateReceiptDateCarrierOutDate saves them).</summary>
        public DateTime? ReceiptDate { get; set; }
        public DateTime? CarrierOutDate { get; set; }
        /// <summary>Whether the cargo order's receipt and carrier-out dates may still be edited (ShipmentTraficoPDADF's
        /// cargo-order grid shows its edit button when set).</summary>
        public bool Editable { get; set; }
        public int DFCiudad { get; set; }
        public string DFCodigoPostal { get; set; }
        public string DFDireccion { get; set; }
        public int DFEstado { get; set; }
        public int DFPais { get; set; }
        public string DFRazonSocial { get; set; }
        public string DFTaxId { get; set; }
        public string DeliverInstructions { get; set; }
        public char DeliverTo { get; set; }
        public DateTime? ETA { get; set; }
        public string EquipmentNumber { get; set; }
        public string GuideNumber { get; set; }
        public int IdBoxType { get; set; }
        public int IdCargoType { get; set; }
        public int IdCurrency { get; set; }
        public int? IdDestinoFinal { get; set; }
        public int? IdEquipment { get; set; }
        public int? IdFreightPaidTo { get; set; }
        public int IdFreightType { get; set; }
        public int IdShipmentTransportType { get; set; }
        public string Operator { get; set; }
        public DateTime OutDate { get; set; }
        public string PlatesVehicle { get; set; }
        public char Status { get; set; }
        public bool Transbordo { get; set; }
        public string Transfer { get; set; }
        public bool Transhipment { get; set; }
    }
}
