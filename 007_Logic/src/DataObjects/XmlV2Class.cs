using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class trip {
    
    private int preparerSCACField;
    
    private string carrierSCACField;
    
    private string tripNumberField;
    
    private string arrivalDateField;
    
    private System.DateTime arrivaltimeField;
    
    private bool arrivaltimeFieldSpecified;
    
    private string arrivalcountryField;
    
    private int arrivalPortField;
    
    private string tractorField;
    
    private string conveyancesealField;
    
    private string trailerField;
    
    private string driverField;
    
    private string tripTypeField;
    
    private string invoiceField;
    
    private string invoiceTypeField;
    
    private string actionField;
    
    private string nopartialtripvalidationField;
    
    private tripConveyance conveyanceField;
    
    private tripTrailer1 trailer1Field;
    
    private tripTrailer1 trailer2Field;
    
    private tripDriver1 driver1Field;
    
    private shipment shipmentField;
    
    /// <remarks/>
    public int preparerSCAC {
        get {
            return this.preparerSCACField;
        }
        set {
            this.preparerSCACField = value;
        }
    }
    
    /// <remarks/>
    public string carrierSCAC {
        get {
            return this.carrierSCACField;
        }
        set {
            this.carrierSCACField = value;
        }
    }
    
    /// <remarks/>
    public string tripNumber {
        get {
            return this.tripNumberField;
        }
        set {
            this.tripNumberField = value;
        }
    }
    
    /// <remarks/>
    public string arrivalDate {
        get {
            return this.arrivalDateField;
        }
        set {
            this.arrivalDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="time")]
    public System.DateTime arrivaltime {
        get {
            return this.arrivaltimeField;
        }
        set {
            this.arrivaltimeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool arrivaltimeSpecified {
        get {
            return this.arrivaltimeFieldSpecified;
        }
        set {
            this.arrivaltimeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string arrivalcountry {
        get {
            return this.arrivalcountryField;
        }
        set {
            this.arrivalcountryField = value;
        }
    }
    
    /// <remarks/>
    public int arrivalPort {
        get {
            return this.arrivalPortField;
        }
        set {
            this.arrivalPortField = value;
        }
    }
    
    /// <remarks/>
    public string tractor {
        get {
            return this.tractorField;
        }
        set {
            this.tractorField = value;
        }
    }
    
    /// <remarks/>
    public string conveyanceseal {
        get {
            return this.conveyancesealField;
        }
        set {
            this.conveyancesealField = value;
        }
    }
    
    /// <remarks/>
    public string trailer {
        get {
            return this.trailerField;
        }
        set {
            this.trailerField = value;
        }
    }
    
    /// <remarks/>
    public string driver {
        get {
            return this.driverField;
        }
        set {
            this.driverField = value;
        }
    }
    
    /// <remarks/>
    public string tripType {
        get {
            return this.tripTypeField;
        }
        set {
            this.tripTypeField = value;
        }
    }
    
    /// <remarks/>
    public string invoice {
        get {
            return this.invoiceField;
        }
        set {
            this.invoiceField = value;
        }
    }
    
    /// <remarks/>
    public string invoiceType {
        get {
            return this.invoiceTypeField;
        }
        set {
            this.invoiceTypeField = value;
        }
    }
    
    /// <remarks/>
    public string action {
        get {
            return this.actionField;
        }
        set {
            this.actionField = value;
        }
    }
    
    /// <remarks/>
    public string nopartialtripvalidation {
        get {
            return this.nopartialtripvalidationField;
        }
        set {
            this.nopartialtripvalidationField = value;
        }
    }
    
    /// <remarks/>
    public tripConveyance conveyance {
        get {
            return this.conveyanceField;
        }
        set {
            this.conveyanceField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("trailer1")]
    public tripTrailer1 trailer1 {
        get {
            return this.trailer1Field;
        }
        set {
            this.trailer1Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("trailer2")]
    public tripTrailer1 trailer2 {
        get {
            return this.trailer2Field;
        }
        set {
            this.trailer2Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("driver1")]
    public tripDriver1 driver1 {
        get {
            return this.driver1Field;
        }
        set {
            this.driver1Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("shipment")]
    public shipment shipment {
        get {
            return this.shipmentField;
        }
        set {
            this.shipmentField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class tripConveyance {
    
    private string typeField;
    
    private string conveyanceNumberField;
    
    private string vinField;
    
    private string plateField;
    
    private string platestateField;
    
    private string platecountryField;
    
    /// <remarks/>
    public string type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    public string conveyanceNumber {
        get {
            return this.conveyanceNumberField;
        }
        set {
            this.conveyanceNumberField = value;
        }
    }
    
    /// <remarks/>
    public string vin {
        get {
            return this.vinField;
        }
        set {
            this.vinField = value;
        }
    }
    
    /// <remarks/>
    public string plate {
        get {
            return this.plateField;
        }
        set {
            this.plateField = value;
        }
    }
    
    /// <remarks/>
    public string platestate {
        get {
            return this.platestateField;
        }
        set {
            this.platestateField = value;
        }
    }
    
    /// <remarks/>
    public string platecountry {
        get {
            return this.platecountryField;
        }
        set {
            this.platecountryField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class tripTrailer1 {
    
    private string typeField;
    
    private string equipmentNumberField;
    
    private string plateField;
    
    private string platestateField;
    
    private string platecountryField;
    
    /// <remarks/>
    public string type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    public string equipmentNumber {
        get {
            return this.equipmentNumberField;
        }
        set {
            this.equipmentNumberField = value;
        }
    }
    
    /// <remarks/>
    public string plate {
        get {
            return this.plateField;
        }
        set {
            this.plateField = value;
        }
    }
    
    /// <remarks/>
    public string platestate {
        get {
            return this.platestateField;
        }
        set {
            this.platestateField = value;
        }
    }
    
    /// <remarks/>
    public string platecountry {
        get {
            return this.platecountryField;
        }
        set {
            this.platecountryField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class tripDriver1 {
    
    private string nameField;
    
    private string lastNameField;
    
    private System.DateTime dateOfBirthField;
    
    private string genderField;
    
    private string citizenshipField;
    
    private string licenceNumberField;
    
    private string licenceRegionField;
    
    private string licenceCountryField;
    
    private string travelDocTypeField;
    
    private string travelDocField;
    
    private string travelDocCountryField;
    
    /// <remarks/>
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    /// <remarks/>
    public string lastName {
        get {
            return this.lastNameField;
        }
        set {
            this.lastNameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime dateOfBirth {
        get {
            return this.dateOfBirthField;
        }
        set {
            this.dateOfBirthField = value;
        }
    }
    
    /// <remarks/>
    public string gender {
        get {
            return this.genderField;
        }
        set {
            this.genderField = value;
        }
    }
    
    /// <remarks/>
    public string citizenship {
        get {
            return this.citizenshipField;
        }
        set {
            this.citizenshipField = value;
        }
    }
    
    /// <remarks/>
    public string licenceNumber {
        get {
            return this.licenceNumberField;
        }
        set {
            this.licenceNumberField = value;
        }
    }
    
    /// <remarks/>
    public string licenceRegion {
        get {
            return this.licenceRegionField;
        }
        set {
            this.licenceRegionField = value;
        }
    }
    
    /// <remarks/>
    public string licenceCountry {
        get {
            return this.licenceCountryField;
        }
        set {
            this.licenceCountryField = value;
        }
    }
    
    /// <remarks/>
    public string travelDocType {
        get {
            return this.travelDocTypeField;
        }
        set {
            this.travelDocTypeField = value;
        }
    }
    
    /// <remarks/>
    public string travelDoc {
        get {
            return this.travelDocField;
        }
        set {
            this.travelDocField = value;
        }
    }
    
    /// <remarks/>
    public string travelDocCountry {
        get {
            return this.travelDocCountryField;
        }
        set {
            this.travelDocCountryField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class shipment {
    
    private string controlNumberField;
    
    private string entryField;
    
    private int portOfLadingField;
    
    private string countryOfOriginField;
    
    private decimal shipmentValueField;
    
    private bool shipmentValueFieldSpecified;
    
    private string shipmentTypeField;
    
    private string referenceNumberField;
    
    private string inbondField;
    
    private string usecurrentinfoField;
    
    private shipper shipperField;
    
    private consignee consigneeField;
    
    private merchandise[] merchandiseField;
    
    /// <remarks/>
    public string controlNumber {
        get {
            return this.controlNumberField;
        }
        set {
            this.controlNumberField = value;
        }
    }
    
    /// <remarks/>
    public string entry {
        get {
            return this.entryField;
        }
        set {
            this.entryField = value;
        }
    }
    
    /// <remarks/>
    public int portOfLading {
        get {
            return this.portOfLadingField;
        }
        set {
            this.portOfLadingField = value;
        }
    }
    
    /// <remarks/>
    public string CountryOfOrigin {
        get {
            return this.countryOfOriginField;
        }
        set {
            this.countryOfOriginField = value;
        }
    }
    
    /// <remarks/>
    public decimal shipmentValue {
        get {
            return this.shipmentValueField;
        }
        set {
            this.shipmentValueField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool shipmentValueSpecified {
        get {
            return this.shipmentValueFieldSpecified;
        }
        set {
            this.shipmentValueFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string shipmentType {
        get {
            return this.shipmentTypeField;
        }
        set {
            this.shipmentTypeField = value;
        }
    }
    
    /// <remarks/>
    public string referenceNumber {
        get {
            return this.referenceNumberField;
        }
        set {
            this.referenceNumberField = value;
        }
    }
    
    /// <remarks/>
    public string inbond {
        get {
            return this.inbondField;
        }
        set {
            this.inbondField = value;
        }
    }
    
    /// <remarks/>
    public string usecurrentinfo {
        get {
            return this.usecurrentinfoField;
        }
        set {
            this.usecurrentinfoField = value;
        }
    }
    
    /// <remarks/>
    public shipper shipper {
        get {
            return this.shipperField;
        }
        set {
            this.shipperField = value;
        }
    }
    
    /// <remarks/>
    public consignee consignee {
        get {
            return this.consigneeField;
        }
        set {
            this.consigneeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("merchandise")]
    public merchandise[] merchandise {
        get {
            return this.merchandiseField;
        }
        set {
            this.merchandiseField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class shipper {
    
    private string nameField;
    
    private string addressField;
    
    private string address2Field;
    
    private string cityField;
    
    private string zipField;
    
    private string stateField;
    
    private string countryField;
    
    private string contactField;
    
    private string contactPhoneField;
    
    private string contactEmailField;
    
    /// <remarks/>
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    /// <remarks/>
    public string address {
        get {
            return this.addressField;
        }
        set {
            this.addressField = value;
        }
    }
    
    /// <remarks/>
    public string address2 {
        get {
            return this.address2Field;
        }
        set {
            this.address2Field = value;
        }
    }
    
    /// <remarks/>
    public string city {
        get {
            return this.cityField;
        }
        set {
            this.cityField = value;
        }
    }
    
    /// <remarks/>
    public string zip {
        get {
            return this.zipField;
        }
        set {
            this.zipField = value;
        }
    }
    
    /// <remarks/>
    public string state {
        get {
            return this.stateField;
        }
        set {
            this.stateField = value;
        }
    }
    
    /// <remarks/>
    public string country {
        get {
            return this.countryField;
        }
        set {
            this.countryField = value;
        }
    }
    
    /// <remarks/>
    public string contact {
        get {
            return this.contactField;
        }
        set {
            this.contactField = value;
        }
    }
    
    /// <remarks/>
    public string contactPhone {
        get {
            return this.contactPhoneField;
        }
        set {
            this.contactPhoneField = value;
        }
    }
    
    /// <remarks/>
    public string contactEmail {
        get {
            return this.contactEmailField;
        }
        set {
            this.contactEmailField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class consignee {
    
    private string nameField;
    
    private string addressField;
    
    private string address2Field;
    
    private string cityField;
    
    private string zipField;
    
    private string stateField;
    
    private string countryField;
    
    private string contactField;
    
    private string contactPhoneField;
    
    private string contactEmailField;
    
    /// <remarks/>
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    /// <remarks/>
    public string address {
        get {
            return this.addressField;
        }
        set {
            this.addressField = value;
        }
    }
    
    /// <remarks/>
    public string address2 {
        get {
            return this.address2Field;
        }
        set {
            this.address2Field = value;
        }
    }
    
    /// <remarks/>
    public string city {
        get {
            return this.cityField;
        }
        set {
            this.cityField = value;
        }
    }
    
    /// <remarks/>
    public string zip {
        get {
            return this.zipField;
        }
        set {
            this.zipField = value;
        }
    }
    
    /// <remarks/>
    public string state {
        get {
            return this.stateField;
        }
        set {
            this.stateField = value;
        }
    }
    
    /// <remarks/>
    public string country {
        get {
            return this.countryField;
        }
        set {
            this.countryField = value;
        }
    }
    
    /// <remarks/>
    public string contact {
        get {
            return this.contactField;
        }
        set {
            this.contactField = value;
        }
    }
    
    /// <remarks/>
    public string contactPhone {
        get {
            return this.contactPhoneField;
        }
        set {
            this.contactPhoneField = value;
        }
    }
    
    /// <remarks/>
    public string contactEmail {
        get {
            return this.contactEmailField;
        }
        set {
            this.contactEmailField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class merchandise {
    
    private string descField;
    
    private decimal bulksField;
    
    private string bulksUOMField;
    
    private decimal grossWeightField;
    
    private string grossUOMField;
    
    private int hazmatclasscodeField;
    
    private bool hazmatclasscodeFieldSpecified;
    
    private int hazmatuncodeField;
    
    private bool hazmatuncodeFieldSpecified;
    
    /// <remarks/>
    public string desc {
        get {
            return this.descField;
        }
        set {
            this.descField = value;
        }
    }
    
    /// <remarks/>
    public decimal bulks {
        get {
            return this.bulksField;
        }
        set {
            this.bulksField = value;
        }
    }
    
    /// <remarks/>
    public string bulksUOM {
        get {
            return this.bulksUOMField;
        }
        set {
            this.bulksUOMField = value;
        }
    }
    
    /// <remarks/>
    public decimal grossWeight {
        get {
            return this.grossWeightField;
        }
        set {
            this.grossWeightField = value;
        }
    }
    
    /// <remarks/>
    public string grossUOM {
        get {
            return this.grossUOMField;
        }
        set {
            this.grossUOMField = value;
        }
    }
    
    /// <remarks/>
    public int hazmatclasscode {
        get {
            return this.hazmatclasscodeField;
        }
        set {
            this.hazmatclasscodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool hazmatclasscodeSpecified {
        get {
            return this.hazmatclasscodeFieldSpecified;
        }
        set {
            this.hazmatclasscodeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public int hazmatuncode {
        get {
            return this.hazmatuncodeField;
        }
        set {
            this.hazmatuncodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool hazmatuncodeSpecified {
        get {
            return this.hazmatuncodeFieldSpecified;
        }
        set {
            this.hazmatuncodeFieldSpecified = value;
        }
    }
}
