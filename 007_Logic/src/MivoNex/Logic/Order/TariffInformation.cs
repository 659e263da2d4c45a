using System;

public class HTS {
	
	private string claveProductoField;
	
	private string fraccionArancelariaField;
	
	private string hTSNumberField;
	
	private object licenseCodeField;
	
	private string originIndicatorField;
	
	private decimal qty1Field;
	
	private string unit1Field;
	
	private System.Nullable<decimal> qty2Field;
	
	private bool qty2FieldSpecified;
	
	private string unit2Field;
	
	private decimal valueField;
	
	private decimal grossWeightField;
	
	private string eCCNField;
	
	private string licenseNumberField;
	
	private int licenseValueField;
	
	private string partNoField;
	
	private string hTSDescriptionField;
	
	private string marksField;
	
	private DataInvoiceHTSDDTC dDTCField;
	
	private DataInvoiceHTSVehicleDetail vehicleDetailField;
	
	public HTS() {
		this.GrossWeight = ((decimal)(0));
	}
	
	public string ClaveProducto {
		get {
			return this.claveProductoField;
		}
		set {
			this.claveProductoField = value;
		}
	}
	
	public string FraccionArancelaria {
		get {
			return this.fraccionArancelariaField;
		}
		set {
			this.fraccionArancelariaField = value;
		}
	}
	
	public string HTSNumber {
		get {
			return this.hTSNumberField;
		}
		set {
			this.hTSNumberField = value;
		}
	}
	
	public object LicenseCode {
		get {
			return this.licenseCodeField;
		}
		set {
			this.licenseCodeField = value;
		}
	}
	
	public string OriginIndicator {
		get {
			return this.originIndicatorField;
		}
		set {
			this.originIndicatorField = value;
		}
	}
	
	public decimal Qty1 {
		get {
			return this.qty1Field;
		}
		set {
			this.qty1Field = value;
		}
	}
	
	public string Unit1 {
		get {
			return this.unit1Field;
		}
		set {
			this.unit1Field = value;
		}
	}
	
	public System.Nullable<decimal> Qty2 {
		get {
			return this.qty2Field;
		}
		set {
			this.qty2Field = value;
		}
	}
	
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool Qty2Specified {
		get {
			return this.qty2FieldSpecified;
		}
		set {
			this.qty2FieldSpecified = value;
		}
	}
	
	public string Unit2 {
		get {
			return this.unit2Field;
		}
		set {
			this.unit2Field = value;
		}
	}
	
	public decimal Value {
		get {
			return this.valueField;
		}
		set {
			this.valueField = value;
		}
	}
	
	public decimal GrossWeight {
		get {
			return this.grossWeightField;
		}
		set {
			this.grossWeightField = value;
		}
	}
	
	public string ECCN {
		get {
			return this.eCCNField;
		}
		set {
			this.eCCNField = value;
		}
	}
	
	public string LicenseNumber {
		get {
			return this.licenseNumberField;
		}
		set {
			this.licenseNumberField = value;
		}
	}
	
	public int LicenseValue {
		get {
			return this.licenseValueField;
		}
		set {
			this.licenseValueField = value;
		}
	}
	
	public string PartNo {
		get {
			return this.partNoField;
		}
		set {
			this.partNoField = value;
		}
	}
	
	public string HTSDescription {
		get {
			return this.hTSDescriptionField;
		}
		set {
			this.hTSDescriptionField = value;
		}
	}
	
	public string Marks {
		get {
			return this.marksField;
		}
		set {
			this.marksField = value;
		}
	}
	
	public DataInvoiceHTSDDTC DDTC {
		get {
			return this.dDTCField;
		}
		set {
			this.dDTCField = value;
		}
	}
	
	public DataInvoiceHTSVehicleDetail VehicleDetail {
		get {
			return this.vehicleDetailField;
		}
		set {
			this.vehicleDetailField = value;
		}
	}
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class DataInvoiceHTSDDTC {
	
	private string iTARExemptionNumberField;
	
	private string registrationNumberField;
	
	private string sMEIndicatorField;
	
	private string ePCIndicatorField;
	
	private string uSMLCategoryCodeField;
	
	private string uOMField;
	
	private int qtyField;
	
	private bool qtyFieldSpecified;
	
	public string ITARExemptionNumber {
		get {
			return this.iTARExemptionNumberField;
		}
		set {
			this.iTARExemptionNumberField = value;
		}
	}
	
	public string RegistrationNumber {
		get {
			return this.registrationNumberField;
		}
		set {
			this.registrationNumberField = value;
		}
	}
	
	public string SMEIndicator {
		get {
			return this.sMEIndicatorField;
		}
		set {
			this.sMEIndicatorField = value;
		}
	}
	
	public string EPCIndicator {
		get {
			return this.ePCIndicatorField;
		}
		set {
			this.ePCIndicatorField = value;
		}
	}
	
	public string USMLCategoryCode {
		get {
			return this.uSMLCategoryCodeField;
		}
		set {
			this.uSMLCategoryCodeField = value;
		}
	}
	
	public string UOM {
		get {
			return this.uOMField;
		}
		set {
			this.uOMField = value;
		}
	}
	
	public int Qty {
		get {
			return this.qtyField;
		}
		set {
			this.qtyField = value;
		}
	}
	
	[System.Xml.Serialization.XmlIgnoreAttribute()]
	public bool QtySpecified {
		get {
			return this.qtyFieldSpecified;
		}
		set {
			this.qtyFieldSpecified = value;
		}
	}
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class DataInvoiceHTSVehicleDetail {
	
	private DataInvoiceHTSVehicleDetailVehicleInformation vehicleInformationField;
	
	public DataInvoiceHTSVehicleDetailVehicleInformation VehicleInformation {
		get {
			return this.vehicleInformationField;
		}
		set {
			this.vehicleInformationField = value;
		}
	}
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class DataInvoiceHTSVehicleDetailVehicleInformation {
	
	private object vINField;
	
	private object titleNumberField;
	
	private object iDQualifierField;
	
	private object titleStateCodeField;
	
	public object VIN {
		get {
			return this.vINField;
		}
		set {
			this.vINField = value;
		}
	}
	
	public object TitleNumber {
		get {
			return this.titleNumberField;
		}
		set {
			this.titleNumberField = value;
		}
	}
	
	public object IDQualifier {
		get {
			return this.iDQualifierField;
		}
		set {
			this.iDQualifierField = value;
		}
	}
	
	public object TitleStateCode {
		get {
			return this.titleStateCodeField;
		}
		set {
			this.titleStateCodeField = value;
		}
	}
}
