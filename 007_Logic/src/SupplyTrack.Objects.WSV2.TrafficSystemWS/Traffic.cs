namespace SupplyTrack.Objects.WSV2.TrafficSystemWS {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Traffic {
        
        private string officeCodeField;
        
        private System.Nullable<int> shipmentTypeField;
        
        private CargoType cargoTypeField;
        
        private System.Nullable<decimal> fahrenheitTempField;
        
        private System.Nullable<int> quantityDieselField;
        
        private int consolidatedField;
        
        private bool consolidatedFieldSpecified;
        
        private string carrierMXField;
        
        private string carrierUSAField;
        
        private System.Nullable<bool> inBondField;
        
        private bool reexpeditionField;
        
        private string customerPlantField;
        
        private string transferNumberField;
        
        private TrafficWagonNumbers wagonNumbersField;
        
        private string noticeDateField;
        
        private string arrivalDateField;
        
        private TrafficShipmentNumbers_In shipmentNumbers_InField;
        
        private TrafficEquipmentNumbers_In equipmentNumbers_InField;
        
        private System.Nullable<bool> paidForeignFreightField;
        
        private System.Nullable<decimal> foreignFreightAmountField;
        
        private TrafficShipmentNumbers_Out shipmentNumbers_OutField;
        
        private TrafficEquipmentNumbers_Out equipmentNumbers_OutField;
        
        private TrafficSeals_Out seals_OutField;
        
        private System.Nullable<bool> paidMexicanFreightField;
        
        private System.Nullable<decimal> mexicanFreightAmountField;
        
        private string arrivalGoodsDateField;
        
        private string crossingDateField;
        
        private string goodsDescriptionField;
        
        private System.Nullable<bool> missingGoodsField;
        
        private System.Nullable<bool> damagedGoodsField;
        
        private string generalCommentsField;
        
        private string commentsTaxRequestField;
        
        private string commentsClassificationCardField;
        
        private System.Nullable<bool> sendMailField;
        
        private string mailAccountsField;
        
        private TrafficSeals_In seals_InField;
        
        private string consolidationLineCodeField;
        
        private string fiscalPrecinctCodeField;
        
        private TrafficSeaEquipmentNumbers seaEquipmentNumbersField;
        
        private TrafficShipmentNumberHouse shipmentNumberHouseField;
        
        private string vesselEntryDateField;
        
        private string entryNumberFiscalPrecinctField;
        
        private string entryDateFiscalPrecinctField;
        
        private string requestTransportDateField;
        
        private string placeTransportDateField;
        
        private PedimentoTrafficSystem pedimentoField;
        
        private string[] logField;
        
        public string OfficeCode {
            get {
                return this.officeCodeField;
            }
            set {
                this.officeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ShipmentType {
            get {
                return this.shipmentTypeField;
            }
            set {
                this.shipmentTypeField = value;
            }
        }
        
        public CargoType CargoType {
            get {
                return this.cargoTypeField;
            }
            set {
                this.cargoTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> FahrenheitTemp {
            get {
                return this.fahrenheitTempField;
            }
            set {
                this.fahrenheitTempField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> QuantityDiesel {
            get {
                return this.quantityDieselField;
            }
            set {
                this.quantityDieselField = value;
            }
        }
        
        public int Consolidated {
            get {
                return this.consolidatedField;
            }
            set {
                this.consolidatedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConsolidatedSpecified {
            get {
                return this.consolidatedFieldSpecified;
            }
            set {
                this.consolidatedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CarrierMX {
            get {
                return this.carrierMXField;
            }
            set {
                this.carrierMXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CarrierUSA {
            get {
                return this.carrierUSAField;
            }
            set {
                this.carrierUSAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> InBond {
            get {
                return this.inBondField;
            }
            set {
                this.inBondField = value;
            }
        }
        
        public bool Reexpedition {
            get {
                return this.reexpeditionField;
            }
            set {
                this.reexpeditionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomerPlant {
            get {
                return this.customerPlantField;
            }
            set {
                this.customerPlantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TransferNumber {
            get {
                return this.transferNumberField;
            }
            set {
                this.transferNumberField = value;
            }
        }
        
        public TrafficWagonNumbers WagonNumbers {
            get {
                return this.wagonNumbersField;
            }
            set {
                this.wagonNumbersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NoticeDate {
            get {
                return this.noticeDateField;
            }
            set {
                this.noticeDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ArrivalDate {
            get {
                return this.arrivalDateField;
            }
            set {
                this.arrivalDateField = value;
            }
        }
        
        public TrafficShipmentNumbers_In ShipmentNumbers_In {
            get {
                return this.shipmentNumbers_InField;
            }
            set {
                this.shipmentNumbers_InField = value;
            }
        }
        
        public TrafficEquipmentNumbers_In EquipmentNumbers_In {
            get {
                return this.equipmentNumbers_InField;
            }
            set {
                this.equipmentNumbers_InField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> PaidForeignFreight {
            get {
                return this.paidForeignFreightField;
            }
            set {
                this.paidForeignFreightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ForeignFreightAmount {
            get {
                return this.foreignFreightAmountField;
            }
            set {
                this.foreignFreightAmountField = value;
            }
        }
        
        public TrafficShipmentNumbers_Out ShipmentNumbers_Out {
            get {
                return this.shipmentNumbers_OutField;
            }
            set {
                this.shipmentNumbers_OutField = value;
            }
        }
        
        public TrafficEquipmentNumbers_Out EquipmentNumbers_Out {
            get {
                return this.equipmentNumbers_OutField;
            }
            set {
                this.equipmentNumbers_OutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TrafficSeals_Out Seals_Out {
            get {
                return this.seals_OutField;
            }
            set {
                this.seals_OutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> PaidMexicanFreight {
            get {
                return this.paidMexicanFreightField;
            }
            set {
                this.paidMexicanFreightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> MexicanFreightAmount {
            get {
                return this.mexicanFreightAmountField;
            }
            set {
                this.mexicanFreightAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ArrivalGoodsDate {
            get {
                return this.arrivalGoodsDateField;
            }
            set {
                this.arrivalGoodsDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CrossingDate {
            get {
                return this.crossingDateField;
            }
            set {
                this.crossingDateField = value;
            }
        }
        
        public string GoodsDescription {
            get {
                return this.goodsDescriptionField;
            }
            set {
                this.goodsDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> MissingGoods {
            get {
                return this.missingGoodsField;
            }
            set {
                this.missingGoodsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> DamagedGoods {
            get {
                return this.damagedGoodsField;
            }
            set {
                this.damagedGoodsField = value;
            }
        }
        
        public string GeneralComments {
            get {
                return this.generalCommentsField;
            }
            set {
                this.generalCommentsField = value;
            }
        }
        
        public string CommentsTaxRequest {
            get {
                return this.commentsTaxRequestField;
            }
            set {
                this.commentsTaxRequestField = value;
            }
        }
        
        public string CommentsClassificationCard {
            get {
                return this.commentsClassificationCardField;
            }
            set {
                this.commentsClassificationCardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> SendMail {
            get {
                return this.sendMailField;
            }
            set {
                this.sendMailField = value;
            }
        }
        
        public string MailAccounts {
            get {
                return this.mailAccountsField;
            }
            set {
                this.mailAccountsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TrafficSeals_In Seals_In {
            get {
                return this.seals_InField;
            }
            set {
                this.seals_InField = value;
            }
        }
        
        public string ConsolidationLineCode {
            get {
                return this.consolidationLineCodeField;
            }
            set {
                this.consolidationLineCodeField = value;
            }
        }
        
        public string FiscalPrecinctCode {
            get {
                return this.fiscalPrecinctCodeField;
            }
            set {
                this.fiscalPrecinctCodeField = value;
            }
        }
        
        public TrafficSeaEquipmentNumbers SeaEquipmentNumbers {
            get {
                return this.seaEquipmentNumbersField;
            }
            set {
                this.seaEquipmentNumbersField = value;
            }
        }
        
        public TrafficShipmentNumberHouse ShipmentNumberHouse {
            get {
                return this.shipmentNumberHouseField;
            }
            set {
                this.shipmentNumberHouseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VesselEntryDate {
            get {
                return this.vesselEntryDateField;
            }
            set {
                this.vesselEntryDateField = value;
            }
        }
        
        public string EntryNumberFiscalPrecinct {
            get {
                return this.entryNumberFiscalPrecinctField;
            }
            set {
                this.entryNumberFiscalPrecinctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string EntryDateFiscalPrecinct {
            get {
                return this.entryDateFiscalPrecinctField;
            }
            set {
                this.entryDateFiscalPrecinctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RequestTransportDate {
            get {
                return this.requestTransportDateField;
            }
            set {
                this.requestTransportDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PlaceTransportDate {
            get {
                return this.placeTransportDateField;
            }
            set {
                this.placeTransportDateField = value;
            }
        }
        
        public PedimentoTrafficSystem Pedimento {
            get {
                return this.pedimentoField;
            }
            set {
                this.pedimentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Log")]
        public string[] Log {
            get {
                return this.logField;
            }
            set {
                this.logField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class TrafficDataRequest {
        
        private string[] logField;
        
        private string referenceField;
        
        private string patentField;
        
        private string customsCodeField;
        
        private string sectionField;
        
        private int statusField;
        
        private bool statusFieldSpecified;
        
        private bool consolidatedField;
        
        private bool consolidatedFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("Log")]
        public string[] Log {
            get {
                return this.logField;
            }
            set {
                this.logField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Patent {
            get {
                return this.patentField;
            }
            set {
                this.patentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CustomsCode {
            get {
                return this.customsCodeField;
            }
            set {
                this.customsCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Section {
            get {
                return this.sectionField;
            }
            set {
                this.sectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Consolidated {
            get {
                return this.consolidatedField;
            }
            set {
                this.consolidatedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConsolidatedSpecified {
            get {
                return this.consolidatedFieldSpecified;
            }
            set {
                this.consolidatedFieldSpecified = value;
            }
        }
    }
}
