/*
 * Wraps XML elements in typed objects so callers can read and write the attributes of a line
 * element, and exposes schema metadata for that element type and for two enumerated simple types.
 * EEILineType keeps the XmlNode passed to its constructor in its base class and, while being
 * constructed, creates one accessor object per attribute. Each accessor holds only a
 * back-reference to that wrapper and a MemberInfo taken from the shared AES_TypeInfo.binder table.
 * Every read, write, presence check or removal goes straight to the underlying node, so the XML
 * tree is the only state and several wrappers over one node see each other's changes. The nested
 * Enumerator turns a sequence of nodes into EEILineType wrappers, while FilerIDType and
 * ModeofTransportationType have no attribute accessors and offer only their EnumValues and
 * StaticInfo.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace XmlV2Class.AES {
	// The EEILineType type
	public class EEILineType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each of the 23 accessor fields is null until instantiateMembers runs in the constructor,
		/// and this class does not reassign them afterwards, so a caller may keep a reference to
		/// one accessor and use it for as long as the wrapper lives.
		/// </summary>
		public EEILineType.MemberAttribute_LineNumber LineNumber;
		
		public EEILineType.MemberAttribute_CommodityDescription CommodityDescription;
		
		public EEILineType.MemberAttribute_LineItemFilingActionRequestIndicator LineItemFilingActionRequestIndicator;
		
		public EEILineType.MemberAttribute_LicenseCode LicenseCode;
		
		public EEILineType.MemberAttribute_ForeignDomesticOriginIndicator ForeignDomesticOriginIndicator;
		
		public EEILineType.MemberAttribute_ScheduleBHTSNumber ScheduleBHTSNumber;
		
		public EEILineType.MemberAttribute_UnitofMeasure1 UnitofMeasure1;
		
		public EEILineType.MemberAttribute_Quantity1 Quantity1;
		
		public EEILineType.MemberAttribute_ValueofGoods2 ValueofGoods2;
		
		public EEILineType.MemberAttribute_UnitofMeasure2 UnitofMeasure2;
		
		public EEILineType.MemberAttribute_Quantity2 Quantity2;
		
		public EEILineType.MemberAttribute_ShippingWeight ShippingWeight;
		
		public EEILineType.MemberAttribute_VehicleIdentificationNumber VehicleIdentificationNumber;
		
		public EEILineType.MemberAttribute_VehicleIDQualifier VehicleIDQualifier;
		
		public EEILineType.MemberAttribute_VehicleTitleNumber VehicleTitleNumber;
		
		public EEILineType.MemberAttribute_VehicleTitleStateCode VehicleTitleStateCode;
		
		public EEILineType.MemberAttribute_DDTCITARExemptionNumber DDTCITARExemptionNumber;
		
		public EEILineType.MemberAttribute_DDTCRegistrationNumber DDTCRegistrationNumber;
		
		public EEILineType.MemberAttribute_DDTCSignificantMilitaryEquipmentIndicator DDTCSignificantMilitaryEquipmentIndicator;
		
		public EEILineType.MemberAttribute_DDTCEligiblePartyCertificationIndicator DDTCEligiblePartyCertificationIndicator;
		
		public EEILineType.MemberAttribute_DDTCUSMLCategoryCode DDTCUSMLCategoryCode;
		
		public EEILineType.MemberAttribute_DDTCUnitofMeasureCode DDTCUnitofMeasureCode;
		
		public EEILineType.MemberAttribute_DDTCQuantity DDTCQuantity;
		
		/// <summary>
		/// Adapts a plain IEnumerator over XML nodes so that each item comes out as an EEILineType
		/// wrapper; moving and resetting are handled by EnumeratorBase.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Builds a new EEILineType on every read of Current instead of caching one, so two
			/// reads at the same position give distinct wrappers, each with its own 23 accessors,
			/// over the same XmlNode. The cast expects the inner enumerator to yield XmlNode items;
			/// any other object type makes it throw InvalidCastException.
			/// </summary>
			public override object Current { get { return new EEILineType((System.Xml.XmlNode)InnerCurrent); } }
		}
		
		/// <summary>
		/// The base constructor stores the node first, and then the accessors are created. The
		/// accessors read owner.Node only when used, so the one ordering rule is that the fields
		/// must be assigned before any caller touches them.
		/// </summary>
		public EEILineType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		/// <summary>
		/// Binds each accessor to this wrapper and to the MemberInfo at a fixed index in
		/// AES_TypeInfo.binder.Members. The index constant decides which attribute an accessor
		/// reads and writes, not the field name, so pairing a field with the wrong constant would
		/// silently point it at another attribute. The assignments are independent of one another,
		/// so their order has no effect.
		/// </summary>
		private void instantiateMembers()
		{
			LineNumber = new EEILineType.MemberAttribute_LineNumber(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_LineNumber]);
			
			CommodityDescription = new EEILineType.MemberAttribute_CommodityDescription(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_CommodityDescription]);
			
			LineItemFilingActionRequestIndicator = new EEILineType.MemberAttribute_LineItemFilingActionRequestIndicator(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_LineItemFilingActionRequestIndicator]);
			
			LicenseCode = new EEILineType.MemberAttribute_LicenseCode(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_LicenseCode]);
			
			ForeignDomesticOriginIndicator = new EEILineType.MemberAttribute_ForeignDomesticOriginIndicator(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_ForeignDomesticOriginIndicator]);
			
			ScheduleBHTSNumber = new EEILineType.MemberAttribute_ScheduleBHTSNumber(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_ScheduleBHTSNumber]);
			
			UnitofMeasure1 = new EEILineType.MemberAttribute_UnitofMeasure1(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_UnitofMeasure1]);
			
			Quantity1 = new EEILineType.MemberAttribute_Quantity1(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_Quantity1]);
			
			ValueofGoods2 = new EEILineType.MemberAttribute_ValueofGoods2(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_ValueofGoods2]);
			
			UnitofMeasure2 = new EEILineType.MemberAttribute_UnitofMeasure2(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_UnitofMeasure2]);
			
			Quantity2 = new EEILineType.MemberAttribute_Quantity2(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_Quantity2]);
			
			ShippingWeight = new EEILineType.MemberAttribute_ShippingWeight(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_ShippingWeight]);
			
			VehicleIdentificationNumber = new EEILineType.MemberAttribute_VehicleIdentificationNumber(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_VehicleIdentificationNumber]);
			
			VehicleIDQualifier = new EEILineType.MemberAttribute_VehicleIDQualifier(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_VehicleIDQualifier]);
			
			VehicleTitleNumber = new EEILineType.MemberAttribute_VehicleTitleNumber(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_VehicleTitleNumber]);
			
			VehicleTitleStateCode = new EEILineType.MemberAttribute_VehicleTitleStateCode(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_VehicleTitleStateCode]);
			
			DDTCITARExemptionNumber = new EEILineType.MemberAttribute_DDTCITARExemptionNumber(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_DDTCITARExemptionNumber]);
			
			DDTCRegistrationNumber = new EEILineType.MemberAttribute_DDTCRegistrationNumber(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_DDTCRegistrationNumber]);
			
			DDTCSignificantMilitaryEquipmentIndicator = new EEILineType.MemberAttribute_DDTCSignificantMilitaryEquipmentIndicator(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_DDTCSignificantMilitaryEquipmentIndicator]);
			
			DDTCEligiblePartyCertificationIndicator = new EEILineType.MemberAttribute_DDTCEligiblePartyCertificationIndicator(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_DDTCEligiblePartyCertificationIndicator]);
			
			DDTCUSMLCategoryCode = new EEILineType.MemberAttribute_DDTCUSMLCategoryCode(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_DDTCUSMLCategoryCode]);
			
			DDTCUnitofMeasureCode = new EEILineType.MemberAttribute_DDTCUnitofMeasureCode(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_DDTCUnitofMeasureCode]);
			
			DDTCQuantity = new EEILineType.MemberAttribute_DDTCQuantity(this, AES_TypeInfo.binder.Members[(int)AES_TypeInfo._altova_mi_altova_EEILineType_altova_DDTCQuantity]);
			
		}
		
		/// <summary>
		/// Declared static new, it hides the base class's StaticInfo. Each call wraps the binder's
		/// type entry for EEILineType in a fresh ComplexType, so two calls return different objects
		/// that describe the same type.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get {
				return new Altova.Xml.Meta.ComplexType(AES_TypeInfo.binder.Types[(int)AES_TypeInfo._altova_ti_altova_EEILineType]);
			}
		}

		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace that names EEILineType
		/// with an empty namespace URI, so a reader of the XML can see the element's type. The
		/// accessors need no refresh afterwards because they hold no copy of the element.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("EEILineType", ""));
		}

		/// <summary>
		/// Accessor for one attribute of the owning element. It stores no value of its own: owner
		/// supplies the live XmlNode and info identifies the attribute, so a change made to the
		/// same node by any other path shows up on the next read.
		/// </summary>
		public class MemberAttribute_LineNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_LineNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// The getter finds the attribute with FindAttribute and converts it with CastToString
			/// using the same info. The setter passes the string to SetValue against owner.Node.
			/// Both sides go through info, so a read and a write always address the same attribute.
			/// </summary>
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Tests presence through the owner's GetAttribute rather than through FindAttribute.
			/// Use it before reading Value when an absent attribute must be told apart from a
			/// present one, because Value's result for a missing attribute is whatever CastToString
			/// gives.
			/// </summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			/// <summary>
			/// Delegates to the owner, so the attribute goes from the shared node and every other
			/// wrapper over that node sees the removal at once.
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			/// <summary>
			/// Builds a new metadata object from info each time it is read; nothing here is cached.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Same read-through pattern for the commodity description. The text goes in and comes out
		/// as a plain string, and this class does no trimming or length check of its own.
		/// </summary>
		public class MemberAttribute_CommodityDescription
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CommodityDescription(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// A null assigned here is passed to SetValue as it is; this property does not filter
			/// or replace it.
			/// </summary>
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// The indicator is kept as a string, not as a bool or an enum, so callers must supply the
		/// exact text the schema expects. Nothing in this accessor checks it.
		/// </summary>
		public class MemberAttribute_LineItemFilingActionRequestIndicator
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_LineItemFilingActionRequestIndicator(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Presence and value use separate lookups, GetAttribute here and FindAttribute in
			/// Value, both keyed by the same info given to the constructor.
			/// </summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// After Remove, assigning Value again goes back through SetValue, so the attribute can be
		/// written again on the same node by the same accessor.
		/// </summary>
		public class MemberAttribute_LicenseCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_LicenseCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// owner is typed as TypeBase rather than EEILineType, so this accessor needs only Node,
		/// GetAttribute and RemoveAttribute from the base class.
		/// </summary>
		public class MemberAttribute_ForeignDomesticOriginIndicator
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ForeignDomesticOriginIndicator(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// The number is handled as text, and this class does no numeric conversion of its own, so
		/// any formatting of the stored digits is left to CastToString and SetValue.
		/// </summary>
		public class MemberAttribute_ScheduleBHTSNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ScheduleBHTSNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// UnitofMeasure1 is a separate attribute from Quantity1. This setter writes only its own
		/// attribute, and it neither checks nor updates the quantity.
		/// </summary>
		public class MemberAttribute_UnitofMeasure1
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_UnitofMeasure1(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Quantity1 comes out as a string. A caller who wants a number must parse it, and must
		/// format a number as text before assigning it: to store 12.5, pass "12.5".
		/// </summary>
		public class MemberAttribute_Quantity1
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Quantity1(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// The value of goods is also read and written as text. No rounding, range check or
		/// currency handling happens in this accessor.
		/// </summary>
		public class MemberAttribute_ValueofGoods2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ValueofGoods2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// A second unit-of-measure slot with its own binder index. Its Exists result says nothing
		/// about UnitofMeasure1.
		/// </summary>
		public class MemberAttribute_UnitofMeasure2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_UnitofMeasure2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Works like Quantity1 but addresses a different attribute, so an element may carry either
		/// quantity, both, or neither.
		/// </summary>
		public class MemberAttribute_Quantity2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Quantity2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// The weight is a string on the way in and out. This class attaches no unit to it and
		/// checks none.
		/// </summary>
		public class MemberAttribute_ShippingWeight
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ShippingWeight(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// This accessor and the three vehicle accessors after it are independent. Nothing here
		/// requires VehicleIDQualifier to be set when VehicleIdentificationNumber is.
		/// </summary>
		public class MemberAttribute_VehicleIdentificationNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_VehicleIdentificationNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Remove on this accessor affects only the qualifier attribute and leaves the
		/// identification number on the node.
		/// </summary>
		public class MemberAttribute_VehicleIDQualifier
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_VehicleIDQualifier(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// The title number is bound to its own MemberInfo. Setting it does not create or change
		/// VehicleTitleStateCode.
		/// </summary>
		public class MemberAttribute_VehicleTitleNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_VehicleTitleNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// The state code is kept as text, with no list of allowed codes checked in this class.
		/// </summary>
		public class MemberAttribute_VehicleTitleStateCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_VehicleTitleStateCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// This accessor and the other DDTC accessors have no rules that link their fields. Each
		/// one can be set, checked or removed on its own.
		/// </summary>
		public class MemberAttribute_DDTCITARExemptionNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_DDTCITARExemptionNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Reading Value on an element that lacks this attribute gives whatever CastToString yields
		/// for a missing node. Call Exists first when that difference matters.
		/// </summary>
		public class MemberAttribute_DDTCRegistrationNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_DDTCRegistrationNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// The indicator is a string like the other indicators. Callers pass the literal text the
		/// schema accepts, because no bool mapping happens here.
		/// </summary>
		public class MemberAttribute_DDTCSignificantMilitaryEquipmentIndicator
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_DDTCSignificantMilitaryEquipmentIndicator(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Another string indicator. Its presence is independent of
		/// DDTCSignificantMilitaryEquipmentIndicator.
		/// </summary>
		public class MemberAttribute_DDTCEligiblePartyCertificationIndicator
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_DDTCEligiblePartyCertificationIndicator(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// The category code is stored as given. This accessor neither validates it nor changes its
		/// case.
		/// </summary>
		public class MemberAttribute_DDTCUSMLCategoryCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_DDTCUSMLCategoryCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// This unit-of-measure code is separate from UnitofMeasure1 and UnitofMeasure2 and is
		/// bound to its own index in the binder table.
		/// </summary>
		public class MemberAttribute_DDTCUnitofMeasureCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_DDTCUnitofMeasureCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// The last accessor bound by instantiateMembers. Like the others, its Info property
		/// returns a fresh Attribute metadata object on every read.
		/// </summary>
		public class MemberAttribute_DDTCQuantity
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_DDTCQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			public void Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
	}
	
	// The FilerIDType type
	public class FilerIDType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// The members are numbered from zero in the order they are declared, and Invalid is set to
		/// -1, outside that range. Nothing in this class converts between these values and the
		/// node's text.
		/// </summary>
		public enum EnumValues
		{
			eDUNS = 0,
			eEIN = 1,
			Invalid = -1
		}
		
		/// <summary>
		/// The base class keeps the node. instantiateMembers still runs, but it creates nothing,
		/// because this simple type has no attribute accessors.
		/// </summary>
		public FilerIDType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Returns SimpleType metadata rather than ComplexType, built fresh on each call from the
		/// binder entry for FilerIDType.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {
				return new Altova.Xml.Meta.SimpleType(AES_TypeInfo.binder.Types[(int)AES_TypeInfo._altova_ti_altova_FilerIDType]);
			}
		}
	}
	
	// The ModeofTransportationType type
	public class ModeofTransportationType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each member's integer is its position in the list, not the digits in its name: e10 is 0,
		/// e20 is 3 and e70 is 14. Casting a parsed code such as 20 straight to this enum would
		/// therefore not give e20.
		/// </summary>
		public enum EnumValues
		{
			e10 = 0,
			e11 = 1,
			e12 = 2,
			e20 = 3,
			e21 = 4,
			e30 = 5,
			e31 = 6,
			e32 = 7,
			e33 = 8,
			e34 = 9,
			e40 = 10,
			e41 = 11,
			e50 = 12,
			e60 = 13,
			e70 = 14,
			/// <summary>
			/// Invalid is -1, below every real member, so it can never collide with a position in
			/// the list.
			/// </summary>
			Invalid = -1
		}
		
		/// <summary>
		/// As with FilerIDType, the constructor only hands the node to the base class; the empty
		/// instantiateMembers adds no state.
		/// </summary>
		public ModeofTransportationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Each call wraps the binder's entry for ModeofTransportationType in a new SimpleType, so
		/// the objects it returns describe the same type but are not the same instance.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {
				return new Altova.Xml.Meta.SimpleType(AES_TypeInfo.binder.Types[(int)AES_TypeInfo._altova_ti_altova_ModeofTransportationType]);
			}
		}
	}
}
