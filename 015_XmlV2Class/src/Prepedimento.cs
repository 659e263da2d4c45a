namespace XmlV2Class.Prepedimento {
	using System;
	
	/// <summary>
	/// visual class to represent the XSD complex type PedimentoItem, derived from TypeBase.
	/// </summary>
	public class PedimentoItem : Altova.Xml.TypeBase {
		// Members
		public 	MemberAttribute_ItemNumber ItemNumber;
		public 	MemberAttribute_ValuationMethod ValuationMethod;
		public 	MemberAttribute_PaymentMethod PaymentMethod;
		public 	MemberAttribute_TaxAmount TaxAmount;
		public 	MemberAttribute_HTSCode HTSCode;
		public 	MemberAttribute_Subdivision Subdivision;
		public 	MemberAttribute_Description2 Description2;
		public 	MemberAttribute_QuantityCUM QuantityCUM;
		public 	MemberAttribute_QuantityTUM QuantityTUM;
		public 	MemberAttribute_Rate Rate;
		public 	MemberAttribute_UnitPrice UnitPrice;
		public 	MemberAttribute_CommercialValue CommercialValue;
		public 	MemberAttribute_USDValue USDValue;
		public 	MemberAttribute_CustomsValue CustomsValue;
		public 	MemberAttribute_IVA IVA;
		public 	MemberAttribute_RelatedEntity RelatedEntity;
		public 	MemberAttribute_CountryOriginDestination CountryOriginDestination;
		public 	MemberAttribute_CountryBuyerSeller CountryBuyerSeller;
		public 	MemberElement_CUM CUM;
		public 	MemberElement_TUM TUM;
		public 	MemberElement_Fees Fees;
		public 	MemberElement_Contributions Contributions;
		public 	MemberElement_PurchaseInvoiceItem PurchaseInvoiceItem;
		public 	MemberElement_SalesInvoiceItem SalesInvoiceItem;
		public 	MemberElement_Identifiers Identifiers;
		public 	MemberElement_Notes Notes;
	
		// static member function for C# clients to access XMLSchema-reflection-info
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return (new Altova.Xml.Meta.ComplexType(Prepedimento.Prepedimento_TypeInfo.binder.Types[Prepedimento.Prepedimento_TypeInfo._altova_ti_altova_PedimentoItem]));
			}
		}
		
		/// <summary>
		/// contructor that binds the object to a XmlNode
		/// </summary>
		/// <param name="init">underlying Xml Node object</param>
		public PedimentoItem(System.Xml.XmlNode init) : base(init)	{
			instantiateMembers();
		}
		
		// instantiate Member objects and pass binding information for members to them
		private void instantiateMembers() {
			ItemNumber = new MemberAttribute_ItemNumber(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_ItemNumber]);
			ValuationMethod = new MemberAttribute_ValuationMethod(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_ValuationMethod]);
			PaymentMethod = new MemberAttribute_PaymentMethod(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_PaymentMethod]);
			TaxAmount = new MemberAttribute_TaxAmount(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_TaxAmount]);
			HTSCode = new MemberAttribute_HTSCode(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_HTSCode]);
			Subdivision = new MemberAttribute_Subdivision(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_Subdivision]);
			Description2 = new MemberAttribute_Description2(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_Description2]);
			QuantityCUM = new MemberAttribute_QuantityCUM(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_QuantityCUM]);
			QuantityTUM = new MemberAttribute_QuantityTUM(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_QuantityTUM]);
			Rate = new MemberAttribute_Rate(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_Rate]);
			UnitPrice = new MemberAttribute_UnitPrice(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_UnitPrice]);
			CommercialValue = new MemberAttribute_CommercialValue(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_CommercialValue]);
			USDValue = new MemberAttribute_USDValue(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_USDValue]);
			CustomsValue = new MemberAttribute_CustomsValue(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_CustomsValue]);
			IVA = new MemberAttribute_IVA(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_IVA]);
			RelatedEntity = new MemberAttribute_RelatedEntity(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_RelatedEntity]);
			CountryOriginDestination = new MemberAttribute_CountryOriginDestination(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_CountryOriginDestination]);
			CountryBuyerSeller = new MemberAttribute_CountryBuyerSeller(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_CountryBuyerSeller]);
			CUM = new MemberElement_CUM(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_CUM]);
			TUM = new MemberElement_TUM(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_TUM]);
			Fees = new MemberElement_Fees(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_Fees]);
			Contributions = new MemberElement_Contributions(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_Contributions]);
			PurchaseInvoiceItem = new MemberElement_PurchaseInvoiceItem(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_PurchaseInvoiceItem]);
			SalesInvoiceItem = new MemberElement_SalesInvoiceItem(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_SalesInvoiceItem]);
			Identifiers = new MemberElement_Identifiers(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_Identifiers]);
			Notes = new MemberElement_Notes(this, Prepedimento.Prepedimento_TypeInfo.binder.Members[Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_PedimentoItem_altova_Notes]);
		}
		
		// Altova Enumerator Wrapper for C#
		internal class Enumerator : Altova.Xml.EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			
			public override object Current {
				get {
					return (new PedimentoItem((System.Xml.XmlNode) InnerCurrent));
				}
			}
		}
		
		public class MemberAttribute_ItemNumber {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_ItemNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public 	decimal	Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {	// Return true if member Attribute exists within the parent XmlNode
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {	// Remove this member. In case of optional and nillable members, the member does not exist afterwards; in all other cases, it will 'return' once it is accessed again.
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		public class MemberAttribute_ValuationMethod {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_ValuationMethod(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public 	string	Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {	// Return true if member Attribute exists within the parent XmlNode
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {	// Remove this member. In case of optional and nillable members, the member does not exist afterwards; in all other cases, it will 'return' once it is accessed again.
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			
			public Prepedimento.MethodOfValuation.EnumValues EnumerationValue {
				get {
					return (Prepedimento.MethodOfValuation.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 7);				}
				set {
					if (value >= 0 && (int) value < 7)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw (new System.IndexOutOfRangeException());
				}
			}
		}
		
		public class MemberAttribute_PaymentMethod {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_PaymentMethod(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public 	decimal	Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {	// Return true if member Attribute exists within the parent XmlNode
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {	// Remove this member. In case of optional and nillable members, the member does not exist afterwards; in all other cases, it will 'return' once it is accessed again.
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			
			public Prepedimento.PaymentMethodType.EnumValues EnumerationValue {
				get {
					return (Prepedimento.PaymentMethodType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 19);				}
				set {
					if (value >= 0 && (int) value < 19)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw (new System.IndexOutOfRangeException());
				}
			}
		}
		
		public class MemberAttribute_TaxAmount {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_TaxAmount(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public 	decimal	Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {	// Return true if member Attribute exists within the parent XmlNode
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {	// Remove this member. In case of optional and nillable members, the member does not exist afterwards; in all other cases, it will 'return' once it is accessed again.
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		public class MemberAttribute_HTSCode {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_HTSCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public 	string	Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {	// Return true if member Attribute exists within the parent XmlNode
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {	// Remove this member. In case of optional and nillable members, the member does not exist afterwards; in all other cases, it will 'return' once it is accessed again.
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		public class MemberAttribute_Subdivision {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Subdivision(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public 	decimal	Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {	// Return true if member Attribute exists within the parent XmlNode
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {	// Remove this member. In case of optional and nillable members, the member does not exist afterwards; in all other cases, it will 'return' once it is accessed again.
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		public class MemberAttribute_Description2 {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public 	string	Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {	// Return true if member Attribute exists within the parent XmlNode
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {	// Remove this member. In case of optional and nillable members, the member does not exist afterwards; in all other cases, it will 'return' once it is accessed again.
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		public class MemberAttribute_QuantityCUM {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_QuantityCUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public 	decimal	Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {	// Return true if member Attribute exists within the parent XmlNode
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {	// Remove this member. In case of optional and nillable members, the member does not exist afterwards; in all other cases, it will 'return' once it is accessed again.
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		public class MemberAttribute_QuantityTUM {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_QuantityTUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public 	decimal	Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {	// Return true if member Attribute exists within the parent XmlNode
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {	// Remove this member. In case of optional and nillable members, the member does not exist afterwards; in all other cases, it will 'return' once it is accessed again.
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		public class MemberAttribute_Rate {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Rate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public 	decimal	Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {	// Return true if member Attribute exists within the parent XmlNode
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {	// Remove this member. In case of optional and nillable members, the member does not exist afterwards; in all other cases, it will 'return' once it is accessed again.
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		public class MemberAttribute_UnitPrice {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_UnitPrice(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public 	decimal	Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {	// Return true if member Attribute exists within the parent XmlNode
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {	// Remove this member. In case of optional and nillable members, the member does not exist afterwards; in all other cases, it will 'return' once it is accessed again.
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		public class MemberAttribute_CommercialValue {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_CommercialValue(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public 	decimal	Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {	// Return true if member Attribute exists within the parent XmlNode
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {	// Remove this member. In case of optional and nillable members, the member does not exist afterwards; in all other cases, it will 'return' once it is accessed again.
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		public class MemberAttribute_USDValue {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_USDValue(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public 	decimal	Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {	// Return true if member Attribute exists within the parent XmlNode
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {	// Remove this member. In case of optional and nillable members, the member does not exist afterwards; in all other cases, it will 'return' once it is accessed again.
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		public class MemberAttribute_CustomsValue {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_CustomsValue(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public 	decimal	Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {	// Return true if member Attribute exists within the parent XmlNode
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {	// Remove this member. In case of optional and nillable members, the member does not exist afterwards; in all other cases, it will 'return' once it is accessed again.
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		public class MemberAttribute_IVA {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_IVA(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public 	decimal	Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {	// Return true if member Attribute exists within the parent XmlNode
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {	// Remove this member. In case of optional and nillable members, the member does not exist afterwards; in all other cases, it will 'return' once it is accessed again.
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		public class MemberAttribute_RelatedEntity {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_RelatedEntity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public 	int	Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToInt(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {	// Return true if member Attribute exists within the parent XmlNode
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {	// Remove this member. In case of optional and nillable members, the member does not exist afterwards; in all other cases, it will 'return' once it is accessed again.
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			
			public Prepedimento.RelatedEntityType.EnumValues EnumerationValue {
				get {
					return (Prepedimento.RelatedEntityType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 3);				}
				set {
					if (value >= 0 && (int) value < 3)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw (new System.IndexOutOfRangeException());
				}
			}
		}
		
		public class MemberAttribute_CountryOriginDestination {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_CountryOriginDestination(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public 	string	Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {	// Return true if member Attribute exists within the parent XmlNode
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {	// Remove this member. In case of optional and nillable members, the member does not exist afterwards; in all other cases, it will 'return' once it is accessed again.
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		public class MemberAttribute_CountryBuyerSeller {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_CountryBuyerSeller(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public 	string	Value {
				get {
					return (Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info));
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {	// Return true if member Attribute exists within the parent XmlNode
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {	// Remove this member. In case of optional and nillable members, the member does not exist afterwards; in all other cases, it will 'return' once it is accessed again.
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		public class MemberElement_CUM : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_CUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public Prepedimento.MeasureUnit this[int i] {
				get {
					return At(i);
				}
			}
			
			public Prepedimento.MeasureUnit At(int index) {
				return new Prepedimento.MeasureUnit(owner.GetElementAt(info, index));
			}
			
			public Prepedimento.MeasureUnit First {
				get {
					return new Prepedimento.MeasureUnit(owner.GetElementFirst(info));
				}
			}
			
			public Prepedimento.MeasureUnit Last {
				get {
					return new Prepedimento.MeasureUnit(owner.GetElementLast(info));
				}
			}
			
			public Prepedimento.MeasureUnit Append() {
				return new Prepedimento.MeasureUnit(owner.CreateElement(info));
			}
			
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

			public System.Collections.IEnumerator GetEnumerator() {
				return new Prepedimento.MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		
		public class MemberElement_TUM : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_TUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public Prepedimento.MeasureUnit this[int i] {
				get {
					return At(i);
				}
			}
			
			public Prepedimento.MeasureUnit At(int index) {
				return new Prepedimento.MeasureUnit(owner.GetElementAt(info, index));
			}
			
			public Prepedimento.MeasureUnit First {
				get {
					return new Prepedimento.MeasureUnit(owner.GetElementFirst(info));
				}
			}
			
			public Prepedimento.MeasureUnit Last {
				get {
					return new Prepedimento.MeasureUnit(owner.GetElementLast(info));
				}
			}
			
			public Prepedimento.MeasureUnit Append() {
				return new Prepedimento.MeasureUnit(owner.CreateElement(info));
			}
			
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

			public System.Collections.IEnumerator GetEnumerator() {
				return new Prepedimento.MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		
		public class MemberElement_Fees : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Fees(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public Prepedimento.FeesType this[int i] {
				get {
					return At(i);
				}
			}
			
			public Prepedimento.FeesType At(int index) {
				return new Prepedimento.FeesType(owner.GetElementAt(info, index));
			}
			
			public Prepedimento.FeesType First {
				get {
					return new Prepedimento.FeesType(owner.GetElementFirst(info));
				}
			}
			
			public Prepedimento.FeesType Last {
				get {
					return new Prepedimento.FeesType(owner.GetElementLast(info));
				}
			}
			
			public Prepedimento.FeesType Append() {
				return new Prepedimento.FeesType(owner.CreateElement(info));
			}
			
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

			public System.Collections.IEnumerator GetEnumerator() {
				return new Prepedimento.FeesType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		
		public class MemberElement_Contributions : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Contributions(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public Prepedimento.ContributionsType2 this[int i] {
				get {
					return At(i);
				}
			}
			
			public Prepedimento.ContributionsType2 At(int index) {
				return new Prepedimento.ContributionsType2(owner.GetElementAt(info, index));
			}
			
			public Prepedimento.ContributionsType2 First {
				get {
					return new Prepedimento.ContributionsType2(owner.GetElementFirst(info));
				}
			}
			
			public Prepedimento.ContributionsType2 Last {
				get {
					return new Prepedimento.ContributionsType2(owner.GetElementLast(info));
				}
			}
			
			public Prepedimento.ContributionsType2 Append() {
				return new Prepedimento.ContributionsType2(owner.CreateElement(info));
			}
			
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

			public System.Collections.IEnumerator GetEnumerator() {
				return new Prepedimento.ContributionsType2.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		
		public class MemberElement_PurchaseInvoiceItem : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_PurchaseInvoiceItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public Prepedimento.PurchaseInvoiceItemType this[int i] {
				get {
					return At(i);
				}
			}
			
			public Prepedimento.PurchaseInvoiceItemType At(int index) {
				return new Prepedimento.PurchaseInvoiceItemType(owner.GetElementAt(info, index));
			}
			
			public Prepedimento.PurchaseInvoiceItemType First {
				get {
					return new Prepedimento.PurchaseInvoiceItemType(owner.GetElementFirst(info));
				}
			}
			
			public Prepedimento.PurchaseInvoiceItemType Last {
				get {
					return new Prepedimento.PurchaseInvoiceItemType(owner.GetElementLast(info));
				}
			}
			
			public Prepedimento.PurchaseInvoiceItemType Append() {
				return new Prepedimento.PurchaseInvoiceItemType(owner.CreateElement(info));
			}
			
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

			public System.Collections.IEnumerator GetEnumerator() {
				return new Prepedimento.PurchaseInvoiceItemType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		
		public class MemberElement_SalesInvoiceItem : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_SalesInvoiceItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public Prepedimento.SalesInvoiceItemType this[int i] {
				get {
					return At(i);
				}
			}
			
			public Prepedimento.SalesInvoiceItemType At(int index) {
				return new Prepedimento.SalesInvoiceItemType(owner.GetElementAt(info, index));
			}
			
			public Prepedimento.SalesInvoiceItemType First {
				get {
					return new Prepedimento.SalesInvoiceItemType(owner.GetElementFirst(info));
				}
			}
			
			public Prepedimento.SalesInvoiceItemType Last {
				get {
					return new Prepedimento.SalesInvoiceItemType(owner.GetElementLast(info));
				}
			}
			
			public Prepedimento.SalesInvoiceItemType Append() {
				return new Prepedimento.SalesInvoiceItemType(owner.CreateElement(info));
			}
			
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

			public System.Collections.IEnumerator GetEnumerator() {
				return new Prepedimento.SalesInvoiceItemType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		
		public class MemberElement_Identifiers : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Identifiers(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public Prepedimento.IdentifiersType2 this[int i] {
				get {
					return At(i);
				}
			}
			
			public Prepedimento.IdentifiersType2 At(int index) {
				return new Prepedimento.IdentifiersType2(owner.GetElementAt(info, index));
			}
			
			public Prepedimento.IdentifiersType2 First {
				get {
					return new Prepedimento.IdentifiersType2(owner.GetElementFirst(info));
				}
			}
			
			public Prepedimento.IdentifiersType2 Last {
				get {
					return new Prepedimento.IdentifiersType2(owner.GetElementLast(info));
				}
			}
			
			public Prepedimento.IdentifiersType2 Append() {
				return new Prepedimento.IdentifiersType2(owner.CreateElement(info));
			}
			
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

			public System.Collections.IEnumerator GetEnumerator() {
				return new Prepedimento.IdentifiersType2.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		
		public class MemberElement_Notes : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Notes(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public Prepedimento.NotesType2 this[int i] {
				get {
					return At(i);
				}
			}
			
			public Prepedimento.NotesType2 At(int index) {
				return new Prepedimento.NotesType2(owner.GetElementAt(info, index));
			}
			
			public Prepedimento.NotesType2 First {
				get {
					return new Prepedimento.NotesType2(owner.GetElementFirst(info));
				}
			}
			
			public Prepedimento.NotesType2 Last {
				get {
					return new Prepedimento.NotesType2(owner.GetElementLast(info));
				}
			}
			
			public Prepedimento.NotesType2 Append() {
				return new Prepedimento.NotesType2(owner.CreateElement(info));
			}
			
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

			public System.Collections.IEnumerator GetEnumerator() {
				return new Prepedimento.NotesType2.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		
		/// <summary>
		/// sets xsi:type attribute for this element.
		/// Call this method if you are assigning a derived type to a base type element,
		/// to preserve the type information for validation during saving.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PedimentoItem", "" ));
		}
	}
	
}
