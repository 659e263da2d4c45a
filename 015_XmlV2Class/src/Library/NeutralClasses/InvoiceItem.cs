namespace XmlV2Class.Logistic_Invoice_Item {
	using System;
	using System.Xml;
	using System.Xml.Schema;
	using System.Xml.XPath;
	using Altova.Xml;



/// <summary>
/// This type has no base type.
/// </summary>
public class DescriptionType3 : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_DescriptionType3]);
		}
	}

	public DescriptionType3(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}

	// field: altova:unnamed ----------------------------------- 
	/// <summary>
	/// Gets or sets data of the "altova:unnamed" field.
	/// </summary>
	/// <remarks>The field is declared as simple type '#anyType'. <br/>The value of the field must be assigned one of the following Instance types: <br/> - <see cref="String"/> (Base type <c>System.String)</c>)<br/>The field does not declare a standard default value.</remarks>
	public string Value {
		get {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed];
			return (string)XmlTreeOperations.CastToString(this.Node, mi);
		}
		set {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}
	internal class Enumerator : EnumeratorBase {
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
		public override object Current { get { return new DescriptionType3((XmlNode)this.InnerCurrent); } }
	}
}



public class DescriptionType4 : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_DescriptionType4]);
		}
	}

	public DescriptionType4(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}



/// <summary>
/// This type has no base type.
/// </summary>
public class RelationTypeType : Altova.Xml.TypeBase
{
	/// <summary>
	/// Defines an enumeration for the possible constants that can be set as enumerated value of the object.
	/// </summary>
	public enum EnumValues {
	/// <summary>CLIENT</summary>
	eCLIENT,
	/// <summary>SUPPLIER</summary>
	eSUPPLIER,
	Invalid = -1
	}

	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_RelationTypeType]);
		}
	}

	public RelationTypeType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}

	// field: altova:unnamed ----------------------------------- 
	/// <summary>
	/// Gets or sets the enumerated value of the field. Can be one of the values defined in <see cref="EnumValues"/>.
	/// </summary>
	/// <remarks>The field is declared as simple type 'restriction of common:t-Char3'. <br/>The value of the field must be assigned one of the values defined in <see cref="EnumValues"/>.</remarks>
	public EnumValues EnumerationValue {
		get {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
			return (EnumValues)TypeBase.GetEnumerationIndex(mi, XmlTreeOperations.CastToString(this.Node, mi), 0, 2);
		}
		set {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
			if((int)value >= 0 && (int)value < 2)
				XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int)value].stringValue);
			else throw new IndexOutOfRangeException();
		}
	}
	// field: altova:unnamed ----------------------------------- 
	/// <remarks>The field is declared as simple type 'restriction of common:t-Char3'. <br/>The value of the field must be assigned one of the following Instance types: <br/> - <see cref="String"/> (Base type <c>System.String)</c>)<br/>The field does not declare a standard default value.</remarks>
	public string Value {
		get {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
			return (string)XmlTreeOperations.CastToString(this.Node, mi);
		}
		set {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}
	public void SetXsiType() {
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("RelationType", ""));
	}
	internal class Enumerator : EnumeratorBase {
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
		public override object Current { get { return new RelationTypeType((XmlNode)this.InnerCurrent); } }
	}
}



/// <summary>
/// This type has no base type.
/// </summary>
public class MethodOfValuationType : Altova.Xml.TypeBase
{
	/// <summary>
	/// Defines an enumeration for the possible constants that can be set as enumerated value of the object.
	/// </summary>
	public enum EnumValues {
	/// <summary>TVS</summary>
	eTVS,
	/// <summary>CV</summary>
	eCV,
	/// <summary>TV</summary>
	eTV,
	/// <summary>TVI</summary>
	eTVI,
	/// <summary>UPVS</summary>
	eUPVS,
	/// <summary>RV</summary>
	eRV,
	/// <summary>LR</summary>
	eLR,
	Invalid = -1
	}

	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_MethodOfValuationType]);
		}
	}

	public MethodOfValuationType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}

	// field: altova:unnamed ----------------------------------- 
	/// <summary>
	/// Gets or sets the enumerated value of the field. Can be one of the values defined in <see cref="EnumValues"/>.
	/// </summary>
	/// <remarks>The field is declared as simple type 'restriction of common:t-Char4'. <br/>The value of the field must be assigned one of the values defined in <see cref="EnumValues"/>.</remarks>
	public EnumValues EnumerationValue {
		get {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
			return (EnumValues)TypeBase.GetEnumerationIndex(mi, XmlTreeOperations.CastToString(this.Node, mi), 0, 7);
		}
		set {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
			if((int)value >= 0 && (int)value < 7)
				XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int)value].stringValue);
			else throw new IndexOutOfRangeException();
		}
	}
	// field: altova:unnamed ----------------------------------- 
	/// <remarks>The field is declared as simple type 'restriction of common:t-Char4'. <br/>The value of the field must be assigned one of the following Instance types: <br/> - <see cref="String"/> (Base type <c>System.String)</c>)<br/>The field does not declare a standard default value.</remarks>
	public string Value {
		get {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
			return (string)XmlTreeOperations.CastToString(this.Node, mi);
		}
		set {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}
	public void SetXsiType() {
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MethodOfValuation", ""));
	}
	internal class Enumerator : EnumeratorBase {
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
		public override object Current { get { return new MethodOfValuationType((XmlNode)this.InnerCurrent); } }
	}
}



/// <summary>
/// This type has no base type.
/// </summary>
public class UnitPriceType : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_UnitPriceType]);
		}
	}

	public UnitPriceType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}

	// field: altova:unnamed ----------------------------------- 
	/// <summary>
	/// Gets or sets data of the "altova:unnamed" field.
	/// </summary>
	/// <remarks>The field is declared as simple type '#anyType'. <br/>The value of the field must be assigned one of the following Instance types: <br/> - <see cref="Decimal"/> (Base type <c>System.Decimal)</c>)<br/>The field does not declare a standard default value.</remarks>
	public decimal Value {
		get {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];
			return (decimal)XmlTreeOperations.CastToDecimal(this.Node, mi);
		}
		set {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}
	internal class Enumerator : EnumeratorBase {
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
		public override object Current { get { return new UnitPriceType((XmlNode)this.InnerCurrent); } }
	}
}


/// <summary>
/// This type has no base type.
/// </summary>
public class UnitPriceType2 : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_UnitPriceType2]);
		}
	}

	public UnitPriceType2(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}


/// <summary>
/// This type has no base type.
/// </summary>
public class HTSSupplierType : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_HTSSupplierType]);
		}
	}

	public HTSSupplierType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}

	// field: altova:unnamed ----------------------------------- 
	/// <summary>
	/// Gets or sets data of the "altova:unnamed" field.
	/// </summary>
	/// <remarks>The field is declared as simple type '#anyType'. <br/>The value of the field must be assigned one of the following Instance types: <br/> - <see cref="String"/> (Base type <c>System.String)</c>)<br/>The field does not declare a standard default value.</remarks>
	public string Value {
		get {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
			return (string)XmlTreeOperations.CastToString(this.Node, mi);
		}
		set {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}
	internal class Enumerator : EnumeratorBase {
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
		public override object Current { get { return new HTSSupplierType((XmlNode)this.InnerCurrent); } }
	}
}



/// <summary>
/// This type has no base type.
/// </summary>
public class HTSSupplierType2 : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_HTSSupplierType2]);
		}
	}

	public HTSSupplierType2(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}


/// <summary>
/// This type has no base type.
/// </summary>
public class DedicatedTimeType : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_DedicatedTimeType]);
		}
	}

	public DedicatedTimeType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}

	// field: altova:unnamed ----------------------------------- 
	/// <summary>
	/// Gets or sets data of the "altova:unnamed" field.
	/// </summary>
	/// <remarks>The field is declared as simple type '#anyType'. <br/>The value of the field must be assigned one of the following Instance types: <br/> - <see cref="Decimal"/> (Base type <c>System.Decimal)</c>)<br/>The field does not declare a standard default value.</remarks>
	public decimal Value {
		get {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
			return (decimal)XmlTreeOperations.CastToDecimal(this.Node, mi);
		}
		set {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}
	internal class Enumerator : EnumeratorBase {
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
		public override object Current { get { return new DedicatedTimeType((XmlNode)this.InnerCurrent); } }
	}
}



/// <summary>
/// This type has no base type.
/// </summary>
public class DedicatedTimeType2 : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_DedicatedTimeType2]);
		}
	}

	public DedicatedTimeType2(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}


/// <summary>
/// This type has no base type.
/// </summary>
public class TransitTimeType : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_TransitTimeType]);
		}
	}

	public TransitTimeType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}

	// field: altova:unnamed ----------------------------------- 
	/// <summary>
	/// Gets or sets data of the "altova:unnamed" field.
	/// </summary>
	/// <remarks>The field is declared as simple type '#anyType'. <br/>The value of the field must be assigned one of the following Instance types: <br/> - <see cref="Decimal"/> (Base type <c>System.Decimal)</c>)<br/>The field does not declare a standard default value.</remarks>
	public decimal Value {
		get {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
			return (decimal)XmlTreeOperations.CastToDecimal(this.Node, mi);
		}
		set {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}
	internal class Enumerator : EnumeratorBase {
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
		public override object Current { get { return new TransitTimeType((XmlNode)this.InnerCurrent); } }
	}
}



/// <summary>
/// This type has no base type.
/// </summary>
public class TransitTimeType2 : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_TransitTimeType2]);
		}
	}

	public TransitTimeType2(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}


/// <summary>
/// This type has no base type.
/// </summary>
public class HandlingTimeType : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_HandlingTimeType]);
		}
	}

	public HandlingTimeType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}

	// field: altova:unnamed ----------------------------------- 
	/// <summary>
	/// Gets or sets data of the "altova:unnamed" field.
	/// </summary>
	/// <remarks>The field is declared as simple type '#anyType'. <br/>The value of the field must be assigned one of the following Instance types: <br/> - <see cref="Decimal"/> (Base type <c>System.Decimal)</c>)<br/>The field does not declare a standard default value.</remarks>
	public decimal Value {
		get {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
			return (decimal)XmlTreeOperations.CastToDecimal(this.Node, mi);
		}
		set {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}
	internal class Enumerator : EnumeratorBase {
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
		public override object Current { get { return new HandlingTimeType((XmlNode)this.InnerCurrent); } }
	}
}



/// <summary>
/// This type has no base type.
/// </summary>
public class HandlingTimeType2 : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_HandlingTimeType2]);
		}
	}

	public HandlingTimeType2(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}


/// <summary>
/// This type has no base type.
/// </summary>
public class ToleranceType : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ToleranceType]);
		}
	}

	public ToleranceType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}

	// field: altova:unnamed ----------------------------------- 
	/// <summary>
	/// Gets or sets data of the "altova:unnamed" field.
	/// </summary>
	/// <remarks>The field is declared as simple type '#anyType'. <br/>The value of the field must be assigned one of the following Instance types: <br/> - <see cref="Decimal"/> (Base type <c>System.Decimal)</c>)<br/>The field does not declare a standard default value.</remarks>
	public decimal Value {
		get {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
			return (decimal)XmlTreeOperations.CastToDecimal(this.Node, mi);
		}
		set {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}
	internal class Enumerator : EnumeratorBase {
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
		public override object Current { get { return new ToleranceType((XmlNode)this.InnerCurrent); } }
	}
}



/// <summary>
/// This type has no base type.
/// </summary>
public class ToleranceType2 : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ToleranceType2]);
		}
	}

	public ToleranceType2(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}


/// <summary>
/// This type has no base type.
/// </summary>
public class AssignedPercentageType : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_AssignedPercentageType]);
		}
	}

	public AssignedPercentageType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}

	// field: altova:unnamed ----------------------------------- 
	/// <summary>
	/// Gets or sets data of the "altova:unnamed" field.
	/// </summary>
	/// <remarks>The field is declared as simple type '#anyType'. <br/>The value of the field must be assigned one of the following Instance types: <br/> - <see cref="Decimal"/> (Base type <c>System.Decimal)</c>)<br/>The field does not declare a standard default value.</remarks>
	public decimal Value {
		get {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
			return (decimal)XmlTreeOperations.CastToDecimal(this.Node, mi);
		}
		set {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}
	internal class Enumerator : EnumeratorBase {
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
		public override object Current { get { return new AssignedPercentageType((XmlNode)this.InnerCurrent); } }
	}
}



/// <summary>
/// This type has no base type.
/// </summary>
public class AssignedPercentageType2 : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_AssignedPercentageType2]);
		}
	}

	public AssignedPercentageType2(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}


/// <summary>
/// This type has no base type.
/// </summary>
public class LineNumberType : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_LineNumberType]);
		}
	}

	public LineNumberType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}

	// field: altova:unnamed ----------------------------------- 
	/// <summary>
	/// Gets or sets data of the "altova:unnamed" field.
	/// </summary>
	/// <remarks>The field is declared as simple type '#anyType'. <br/>The value of the field must be assigned one of the following Instance types: <br/> - <see cref="String"/> (Base type <c>System.String)</c>)<br/>The field does not declare a standard default value.</remarks>
	public string Value {
		get {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
			return (string)XmlTreeOperations.CastToString(this.Node, mi);
		}
		set {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}
	internal class Enumerator : EnumeratorBase {
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
		public override object Current { get { return new LineNumberType((XmlNode)this.InnerCurrent); } }
	}
}



/// <summary>
/// This type has no base type.
/// </summary>
public class LineNumberType2 : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_LineNumberType2]);
		}
	}

	public LineNumberType2(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}


/// <summary>
/// This type has no base type.
/// </summary>
public class SOLMERENCodeType : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_SOLMERENCodeType]);
		}
	}

	public SOLMERENCodeType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}

	// field: altova:unnamed ----------------------------------- 
	/// <summary>
	/// Gets or sets data of the "altova:unnamed" field.
	/// </summary>
	/// <remarks>The field is declared as simple type '#anyType'. <br/>The value of the field must be assigned one of the following Instance types: <br/> - <see cref="String"/> (Base type <c>System.String)</c>)<br/>The field does not declare a standard default value.</remarks>
	public string Value {
		get {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
			return (string)XmlTreeOperations.CastToString(this.Node, mi);
		}
		set {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}
	internal class Enumerator : EnumeratorBase {
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
		public override object Current { get { return new SOLMERENCodeType((XmlNode)this.InnerCurrent); } }
	}
}



/// <summary>
/// This type has no base type.
/// </summary>
public class SOLMERENCodeType2 : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_SOLMERENCodeType2]);
		}
	}

	public SOLMERENCodeType2(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}


/// <summary>
/// This type has no base type.
/// </summary>
public class RevType : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_RevType]);
		}
	}

	public RevType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}

	// field: altova:unnamed ----------------------------------- 
	/// <summary>
	/// Gets or sets data of the "altova:unnamed" field.
	/// </summary>
	/// <remarks>The field is declared as simple type '#anyType'. <br/>The value of the field must be assigned one of the following Instance types: <br/> - <see cref="String"/> (Base type <c>System.String)</c>)<br/>The field does not declare a standard default value.</remarks>
	public string Value {
		get {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
			return (string)XmlTreeOperations.CastToString(this.Node, mi);
		}
		set {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}
	internal class Enumerator : EnumeratorBase {
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
		public override object Current { get { return new RevType((XmlNode)this.InnerCurrent); } }
	}
}



/// <summary>
/// This type has no base type.
/// </summary>
public class RevType2 : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_RevType2]);
		}
	}

	public RevType2(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}


/// <summary>
/// This type has no base type.
/// </summary>
public class StatusType : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_StatusType]);
		}
	}

	public StatusType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}

	// field: altova:unnamed ----------------------------------- 
	/// <summary>
	/// Gets or sets data of the "altova:unnamed" field.
	/// </summary>
	/// <remarks>The field is declared as simple type '#anyType'. <br/>The value of the field must be assigned one of the following Instance types: <br/> - <see cref="String"/> (Base type <c>System.String)</c>)<br/>The field does not declare a standard default value.</remarks>
	public string Value {
		get {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
			return (string)XmlTreeOperations.CastToString(this.Node, mi);
		}
		set {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}
	internal class Enumerator : EnumeratorBase {
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
		public override object Current { get { return new StatusType((XmlNode)this.InnerCurrent); } }
	}
}



/// <summary>
/// This type has no base type.
/// </summary>
public class StatusType2 : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_StatusType2]);
		}
	}

	public StatusType2(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}


/// <summary>
/// This type has no base type.
/// </summary>
public class ExtraSupplierDataType : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ExtraSupplierDataType]);
		}
	}

	public ExtraSupplierDataType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}

	// field: altova:unnamed ----------------------------------- 
	/// <summary>
	/// Gets or sets data of the "altova:unnamed" field.
	/// </summary>
	/// <remarks>The field is declared as simple type '#anyType'. <br/>The value of the field must be assigned one of the following Instance types: <br/> - <see cref="String"/> (Base type <c>System.String)</c>)<br/>The field does not declare a standard default value.</remarks>
	public string Value {
		get {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
			return (string)XmlTreeOperations.CastToString(this.Node, mi);
		}
		set {
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}
	internal class Enumerator : EnumeratorBase {
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
		public override object Current { get { return new ExtraSupplierDataType((XmlNode)this.InnerCurrent); } }
	}
}



/// <summary>
/// This type has no base type.
/// </summary>
public class ExtraSupplierDataType2 : Altova.Xml.TypeBase
{
	/// <summary>
	/// Get a StaticInfo object for run-time type information.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ExtraSupplierDataType2]);
		}
	}

	public ExtraSupplierDataType2(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers() {
	}
}



}
