namespace SupplyTrack.Objects.WSV2.TrafficSystemWS {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TrafficWagonNumbers {
        
        private string[] wagonNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute("WagonNumber")]
        public string[] WagonNumber {
            get {
                return this.wagonNumberField;
            }
            set {
                this.wagonNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TrafficShipmentNumbers_In {
        
        private string[] shipmentNumber_InField;
        
        [System.Xml.Serialization.XmlElementAttribute("ShipmentNumber_In")]
        public string[] ShipmentNumber_In {
            get {
                return this.shipmentNumber_InField;
            }
            set {
                this.shipmentNumber_InField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TrafficEquipmentNumbers_In {
        
        private string[] equipmentNumber_InField;
        
        [System.Xml.Serialization.XmlElementAttribute("EquipmentNumber_In")]
        public string[] EquipmentNumber_In {
            get {
                return this.equipmentNumber_InField;
            }
            set {
                this.equipmentNumber_InField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TrafficShipmentNumbers_Out {
        
        private string[] shipmentNumber_OutField;
        
        [System.Xml.Serialization.XmlElementAttribute("ShipmentNumber_Out")]
        public string[] ShipmentNumber_Out {
            get {
                return this.shipmentNumber_OutField;
            }
            set {
                this.shipmentNumber_OutField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TrafficEquipmentNumbers_Out {
        
        private string[] equipmentNumber_OutField;
        
        [System.Xml.Serialization.XmlElementAttribute("EquipmentNumber_Out")]
        public string[] EquipmentNumber_Out {
            get {
                return this.equipmentNumber_OutField;
            }
            set {
                this.equipmentNumber_OutField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TrafficSeals_Out {
        
        private string[] seal_OutField;
        
        [System.Xml.Serialization.XmlElementAttribute("Seal_Out", IsNullable=true)]
        public string[] Seal_Out {
            get {
                return this.seal_OutField;
            }
            set {
                this.seal_OutField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TrafficSeals_In {
        
        private string[] seal_InField;
        
        [System.Xml.Serialization.XmlElementAttribute("Seal_In")]
        public string[] Seal_In {
            get {
                return this.seal_InField;
            }
            set {
                this.seal_InField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TrafficSeaEquipmentNumbers {
        
        private string[] seaEquipmentNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute("SeaEquipmentNumber")]
        public string[] SeaEquipmentNumber {
            get {
                return this.seaEquipmentNumberField;
            }
            set {
                this.seaEquipmentNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TrafficShipmentNumberHouse {
        
        private string[] shipmentNumbersHouseField;
        
        [System.Xml.Serialization.XmlElementAttribute("ShipmentNumbersHouse")]
        public string[] ShipmentNumbersHouse {
            get {
                return this.shipmentNumbersHouseField;
            }
            set {
                this.shipmentNumbersHouseField = value;
            }
        }
    }
}
