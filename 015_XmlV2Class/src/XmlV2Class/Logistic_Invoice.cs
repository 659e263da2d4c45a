/*
 * Wraps the nodes of a Logistic-Invoice XML document in typed objects, so callers can read and
 * write element text without walking the DOM themselves. Each class passes the System.Xml.XmlNode
 * it is built from to its base TypeBase. Its accessors look up a MemberInfo by a constant index in
 * the shared static Logistic_Invoice_TypeInfo.binder tables, then hand the node and that member
 * info to XmlTreeOperations to convert or store the text. The nested Enumerator classes turn a
 * sequence of raw nodes into fresh wrappers one at a time, and StaticInfo exposes schema metadata
 * from the same binder tables. A wrapper must be constructed from a node before any instance
 * accessor is used, because all of them work on that Node.
 */
namespace XmlV2Class.Logistic_Invoice
{
	using System;
	using System.Xml;
	using System.Collections;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using Altova.Types;
	using Altova.Xml;
	using Altova.DigitalSignature;



	// Regular type StatusType of element http://www.altova.com/samplexml/other-namespace/Logistic-Invoice:Status
	public class StatusType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType descriptor on every read from this type's entry in the binder
		/// type table; nothing is cached, so each read returns a distinct object.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_StatusType]);
			}
		}
		#region Constructors and Destructors

		/// <summary>
		/// Keeps the given node as the wrapper's Node through the base constructor, then runs
		/// instantiateMembers; every later Value read and write targets this node.
		/// </summary>
		public StatusType( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		/// <summary>
		/// Runs once per construction; StatusType declares no child members beyond its own text, so
		/// there is nothing to prepare.
		/// </summary>
		private void instantiateMembers()
		{


		}


	// getter / setter for unnamed, 


		public string Value {
			get {
				// Fetches the member info for the element's own content (the
				// _altova_mi_altova_StatusType_altova_unnamed entry), and CastToString turns the
				// node's content into a string according to that member's data type.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
				return (string) Altova.Xml.XmlTreeOperations.CastToString( Node, mi );
			}

			set {
				// Looks the member info up again rather than sharing it with the getter, then
				// stores value as the node's content through SetValue.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue( Node, mi, value );
			}
		}


		/// <summary>
		/// Adapts an enumerator over XML nodes into one that yields StatusType wrappers; the inner
		/// enumerator is passed to EnumeratorBase and its current item is read back through
		/// InnerCurrent.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			public override object Current
			{
				get {
					// Creates a new wrapper on each read of Current, so two reads at the same
					// position give distinct objects over the same node; an inner item that is not
					// an XmlNode makes the cast throw InvalidCastException.
					return new StatusType( (System.Xml.XmlNode) InnerCurrent ); 
				}
			}
		}



	} // StatusType

	// restricted simple type StatusType2 of field /Logistic_Invoice:LogisticData/Logistic_Invoice:CreationData/Logistic_Invoice:Status
	public class StatusType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Same descriptor lookup as the complex wrappers, but yields a SimpleType built fresh on
		/// each read from the StatusType2 entry of the binder type table.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_StatusType2]);
			}
		}
		#region Constructors and Destructors

		/// <summary>
		/// StatusType2 has no value accessors of its own; besides StaticInfo it carries only the
		/// node passed in here.
		/// </summary>
		public StatusType2( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	} // StatusType2

	// Regular type ExtraSupplierDataType of element http://www.altova.com/samplexml/other-namespace/Logistic-Invoice:ExtraSupplierData
	public class ExtraSupplierDataType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a new ComplexType each time, built from the ExtraSupplierDataType slot of the
		/// shared binder type table.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ExtraSupplierDataType]);
			}
		}
		#region Constructors and Destructors

		/// <summary>
		/// Binds the wrapper to the given node; Value below reads and writes that node's content.
		/// </summary>
		public ExtraSupplierDataType( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	// getter / setter for unnamed, 


		public string Value {
			get {
				// Reads the node content as a string through the member info stored at the
				// ExtraSupplierDataType unnamed index; the index constant and the binder table
				// must agree, or the wrong member's data type drives the conversion.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
				return (string) Altova.Xml.XmlTreeOperations.CastToString( Node, mi );
			}

			set {
				// Writes value to the same node through SetValue, using the same member info the
				// getter uses, so a written string is read back under the same data type.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue( Node, mi, value );
			}
		}


		/// <summary>
		/// Yields one ExtraSupplierDataType per node of the inner enumerator; iteration order is
		/// whatever the inner enumerator gives.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			public override object Current
			{
				get {
					// A fresh wrapper is created per access of Current, never reused between
					// calls.
					return new ExtraSupplierDataType( (System.Xml.XmlNode) InnerCurrent ); 
				}
			}
		}



	} // ExtraSupplierDataType

	// restricted simple type ExtraSupplierDataType2 of field /Logistic_Invoice:LogisticData/Logistic_Invoice:ExtraSupplierData/Logistic_Invoice:ExtraSupplier1
	public class ExtraSupplierDataType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Metadata only: wraps the ExtraSupplierDataType2 entry of the binder type table in a new
		/// SimpleType on every read.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ExtraSupplierDataType2]);
			}
		}
		#region Constructors and Destructors

		/// <summary>
		/// Keeps the node but offers no Value accessor; reading or writing its text goes through
		/// the matching ExtraSupplierDataType wrapper.
		/// </summary>
		public ExtraSupplierDataType2( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	} // ExtraSupplierDataType2

	// Regular type CompanyPartNumberType3 of element http://www.altova.com/samplexml/other-namespace/Logistic-Invoice:CompanyPartNumber
	public class CompanyPartNumberType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds the ComplexType descriptor for CompanyPartNumberType3 on demand from the shared
		/// binder type table.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_CompanyPartNumberType3]);
			}
		}
		#region Constructors and Destructors

		public CompanyPartNumberType3( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	// getter / setter for unnamed, 


		public string Value {
			get {
				// String conversion of the node content goes through the CompanyPartNumberType3
				// unnamed member info, looked up anew on each read.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
				return (string) Altova.Xml.XmlTreeOperations.CastToString( Node, mi );
			}

			set {
				// Replaces the node content with value via SetValue; nothing here checks the
				// string before it is stored.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue( Node, mi, value );
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			public override object Current
			{
				get {
					// Wraps the current inner node in a new CompanyPartNumberType3 so each yielded
					// item can use Value directly.
					return new CompanyPartNumberType3( (System.Xml.XmlNode) InnerCurrent ); 
				}
			}
		}



	} // CompanyPartNumberType3

	// restricted simple type CompanyPartNumberType4 of field /Logistic_Invoice:LogisticData/Logistic_Invoice:Item/Logistic_Invoice:Info3/Logistic_Invoice:CompanyPartNumber
	public class CompanyPartNumberType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a SimpleType descriptor for CompanyPartNumberType4, built anew on each read.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_CompanyPartNumberType4]);
			}
		}
		#region Constructors and Destructors

		public CompanyPartNumberType4( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	} // CompanyPartNumberType4

	// Regular type ItemTypeType of element http://www.altova.com/samplexml/other-namespace/Logistic-Invoice:ItemType
	public class ItemTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Exposes the schema descriptor for ItemTypeType as a fresh ComplexType on each read.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ItemTypeType]);
			}
		}
		#region Constructors and Destructors

		/// <summary>
		/// Binds the node that both Value and EnumerationValue read and write; the two views share
		/// the same text.
		/// </summary>
		public ItemTypeType( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	// getter / setter for unnamed, enumeration switch
 

		public enum EnumValues : int
		{
			/// <summary>
			/// Position 0; the EnumerationValue setter writes facet 1 of the member's data type for
			/// it.
			/// </summary>
			eP, // P = P 
			/// <summary>
			/// Position 1; the setter writes facet 2 for it.
			/// </summary>
			eM, // M = M 
			/// <summary>
			/// Reserved marker outside the writable range; assigning it to EnumerationValue throws
			/// instead of writing.
			/// </summary>
			Invalid = -1
		}
		public ItemTypeType.EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// Reads the node text as a string and passes it to GetEnumerationIndex with start
				// 1 and count 2, the facet slots the setter writes; the result is cast straight to
				// EnumValues, so its numbering has to line up with eP = 0 and eM = 1.
				return (ItemTypeType.EnumValues) GetEnumerationIndex( mi, (string) Altova.Xml.XmlTreeOperations.CastToString( Node, mi ), 1, 2 );
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// Accepts only eP and eM: value 0 writes facets[1].stringValue and value 1 writes
				// facets[2]; Invalid (-1), or any int of 2 or more cast to EnumValues, throws
				// IndexOutOfRangeException before the node is touched. The +1 skips facet 0,
				// matching the start index the getter passes.
				if ( value >= 0 && value < (ItemTypeType.EnumValues) 2 )
					Altova.Xml.XmlTreeOperations.SetValue( Node, mi, mi.DataType.facets[(int) value + 1].stringValue );
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Raw text view of the same content; the setter hands any string to SetValue without
		/// comparing it with the two enumerated values.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				return (string) Altova.Xml.XmlTreeOperations.CastToString( Node, mi );
			}

			set {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue( Node, mi, value );
			}
		}
		/// <summary>
		/// Adds an xsi:type attribute in the XMLSchema-instance namespace whose value is the
		/// qualified name ItemType with an empty namespace URI.
		/// </summary>
		public void SetXsiType() { Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "ItemType", "" ) ); }

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			public override object Current
			{
				get {
					// Each yielded ItemTypeType offers both Value and EnumerationValue over the
					// current node.
					return new ItemTypeType( (System.Xml.XmlNode) InnerCurrent ); 
				}
			}
		}



	} // ItemTypeType

	// Regular type ISOCountryType5 of element http://www.altova.com/samplexml/other-namespace/Logistic-Invoice:ISOCountry
	public class ISOCountryType5 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Creates the ISOCountryType5 ComplexType descriptor from the binder type table on each
		/// read.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ISOCountryType5]);
			}
		}
		#region Constructors and Destructors

		/// <summary>
		/// Binds the node whose content Value reads and writes.
		/// </summary>
		public ISOCountryType5( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	// getter / setter for unnamed, 


		public string Value {
			get {
				// Converts the node content to a string using the ISOCountryType5 unnamed member
				// info, fetched from the binder members table on each call.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
				return (string) Altova.Xml.XmlTreeOperations.CastToString( Node, mi );
			}

			set {
				// Stores value as the node content; no length or format rule is enforced by this
				// setter itself.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue( Node, mi, value );
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			public override object Current
			{
				get {
					// Turns the current inner node into a new ISOCountryType5 wrapper.
					return new ISOCountryType5( (System.Xml.XmlNode) InnerCurrent ); 
				}
			}
		}



	} // ISOCountryType5

	// restricted simple type ISOCountryType6 of field /Logistic_Invoice:LogisticData/Logistic_Invoice:Item/Logistic_Invoice:Info3/Logistic_Invoice:ISOCountry
	public class ISOCountryType6 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Yields a new SimpleType descriptor for ISOCountryType6 each time it is read.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ISOCountryType6]);
			}
		}
		#region Constructors and Destructors

		/// <summary>
		/// Holds only the node; the value accessors for this content live on ISOCountryType5.
		/// </summary>
		public ISOCountryType6( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	} // ISOCountryType6

	// Element HTSPlantType of type http://www.altova.com/samplexml/other-namespace/Logistic-Invoice:HTSPlantType
	public class HTSPlantType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a ComplexType built from the HTSPlantType entry in the binder type table.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_HTSPlantType]);
			}
		}
		#region Constructors and Destructors

		public HTSPlantType( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	// getter / setter for unnamed, 


		public string Value {
			get {
				// Reads the HTSPlant content as a string through the HTSPlantType unnamed member
				// info.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
				return (string) Altova.Xml.XmlTreeOperations.CastToString( Node, mi );
			}

			set {
				// Writes the string through SetValue using that same member info, so the getter
				// reads it back under the same data type.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue( Node, mi, value );
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			public override object Current
			{
				get {
					// Wraps each node from the inner enumerator as an HTSPlantType, creating a new
					// object on every access.
					return new HTSPlantType( (System.Xml.XmlNode) InnerCurrent ); 
				}
			}
		}



	} // HTSPlantType

	// restricted simple type HTSPlantType2 of field /Logistic_Invoice:LogisticData/Logistic_Invoice:Item/Logistic_Invoice:Info3/Logistic_Invoice:HTSPlant
	public class HTSPlantType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Schema descriptor for HTSPlantType2, built fresh on each read; the class has no value
		/// accessors.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_HTSPlantType2]);
			}
		}
		#region Constructors and Destructors

		public HTSPlantType2( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	} // HTSPlantType2

	// Element TypeOfMaterialType of type http://www.altova.com/samplexml/other-namespace/Logistic-Invoice:TypeOfMaterialType
	public class TypeOfMaterialType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Exposes the TypeOfMaterialType descriptor as a new ComplexType per read.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_TypeOfMaterialType]);
			}
		}
		#region Constructors and Destructors

		/// <summary>
		/// Binds the node shared by Value and EnumerationValue; a write through either is seen by
		/// the other.
		/// </summary>
		public TypeOfMaterialType( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	// getter / setter for unnamed, enumeration switch


		public enum EnumValues : int
		{
			/// <summary>
			/// Position 0; written as facet 1, so each entry's facet is its position plus one.
			/// </summary>
			eFERT, // FERT = FERT 
			eHALB, // HALB = HALB 
			eZERS, // ZERS = ZERS 
			eZFHM, // ZFHM = ZFHM 
			eZHIB, // ZHIB = ZHIB 
			eZROH, // ZROH = ZROH 
			/// <summary>
			/// Sentinel below the valid range; the setter rejects it with IndexOutOfRangeException.
			/// </summary>
			Invalid = -1
		}
		public TypeOfMaterialType.EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// Matches the node text against six facets starting at index 1, the same slots the
				// setter writes from, and casts the resulting index to EnumValues.
				return (TypeOfMaterialType.EnumValues) GetEnumerationIndex( mi, (string) Altova.Xml.XmlTreeOperations.CastToString( Node, mi ), 1, 6 );
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// Only values 0 to 5 pass the check, so (int) value + 1 stays within facet slots 1
				// to 6; for example eZFHM is 3, so facets[4].stringValue is written, while an int
				// of 6 cast to EnumValues throws without changing the node.
				if ( value >= 0 && value < (TypeOfMaterialType.EnumValues) 6 )
					Altova.Xml.XmlTreeOperations.SetValue( Node, mi, mi.DataType.facets[(int) value + 1].stringValue );
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Unchecked text access to the same content; strings outside the six enumerated values are
		/// passed to SetValue as given.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				return (string) Altova.Xml.XmlTreeOperations.CastToString( Node, mi );
			}

			set {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue( Node, mi, value );
			}
		}
		/// <summary>
		/// Sets xsi:type to the qualified name TypeOfMaterial with an empty namespace URI, a name
		/// that differs from the class name.
		/// </summary>
		public void SetXsiType() { Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "TypeOfMaterial", "" ) ); }

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			public override object Current
			{
				get {
					// Each Current read wraps the inner node in a new TypeOfMaterialType.
					return new TypeOfMaterialType( (System.Xml.XmlNode) InnerCurrent ); 
				}
			}
		}



	} // TypeOfMaterialType

	// Element SerialNumberType of type http://www.altova.com/samplexml/other-namespace/Logistic-Invoice:SerialNumberType
	public class SerialNumberType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType descriptor for SerialNumberType, created from the binder type table on every
		/// read.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_SerialNumberType]);
			}
		}
		#region Constructors and Destructors

		/// <summary>
		/// Keeps the node whose content Value works on.
		/// </summary>
		public SerialNumberType( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	// getter / setter for unnamed, 


		public string Value {
			get {
				// Gets the node content as a string through the SerialNumberType unnamed member
				// info.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				return (string) Altova.Xml.XmlTreeOperations.CastToString( Node, mi );
			}

			set {
				// Writes value to the node through SetValue with the same member info the getter
				// uses.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue( Node, mi, value );
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			public override object Current
			{
				get {
					// Returns a new SerialNumberType over the inner enumerator's current node.
					return new SerialNumberType( (System.Xml.XmlNode) InnerCurrent ); 
				}
			}
		}



	} // SerialNumberType

	// restricted simple type SerialNumberType2 of element /Logistic_Invoice:LogisticData/Logistic_Invoice:Items/Logistic_Invoice:Item/Logistic_Invoice:Info3/Logistic_Invoice:SerialNumber
	public class SerialNumberType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// SimpleType descriptor for SerialNumberType2, built on each read; the class itself has no
		/// value accessors.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_SerialNumberType2]);
			}
		}
		#region Constructors and Destructors

		public SerialNumberType2( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	} // SerialNumberType2

	// Element ProjectNameType of type http://www.altova.com/samplexml/other-namespace/Logistic-Invoice:ProjectNameType
	public class ProjectNameType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Fresh ComplexType descriptor for ProjectNameType from the binder type table.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ProjectNameType]);
			}
		}
		#region Constructors and Destructors

		public ProjectNameType( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	// getter / setter for unnamed, 


		public string Value {
			get {
				// Reads the project name content through the ProjectNameType unnamed member info,
				// converting it to a string.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
				return (string) Altova.Xml.XmlTreeOperations.CastToString( Node, mi );
			}

			set {
				// Stores value through SetValue; the member info is looked up again on each write.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue( Node, mi, value );
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			public override object Current
			{
				get {
					// Wraps the current node as a ProjectNameType, a new object per access.
					return new ProjectNameType( (System.Xml.XmlNode) InnerCurrent ); 
				}
			}
		}



	} // ProjectNameType

	// restricted simple type ProjectNameType2 of element /Logistic_Invoice:LogisticData/Logistic_Invoice:Items/Logistic_Invoice:Item/Logistic_Invoice:Info3/Logistic_Invoice:ProjectName
	public class ProjectNameType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// SimpleType descriptor for ProjectNameType2, created on every read.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ProjectNameType2]);
			}
		}
		#region Constructors and Destructors

		public ProjectNameType2( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	} // ProjectNameType2

	// Element GroupNameType of type http://www.altova.com/samplexml/other-namespace/Logistic-Invoice:GroupNameType
	public class GroupNameType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType descriptor for GroupNameType from the shared binder type table, built per
		/// read.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_GroupNameType]);
			}
		}
		#region Constructors and Destructors

		public GroupNameType( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	// getter / setter for unnamed, 


		public string Value {
			get {
				// Converts the node content to a string using the GroupNameType unnamed member
				// info.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
				return (string) Altova.Xml.XmlTreeOperations.CastToString( Node, mi );
			}

			set {
				// Writes value to the node content with the same member info the getter uses.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue( Node, mi, value );
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			public override object Current
			{
				get {
					// Creates a GroupNameType for the current inner node on each access.
					return new GroupNameType( (System.Xml.XmlNode) InnerCurrent ); 
				}
			}
		}



	} // GroupNameType

	// restricted simple type GroupNameType2 of element /Logistic_Invoice:LogisticData/Logistic_Invoice:Items/Logistic_Invoice:Item/Logistic_Invoice:Info3/Logistic_Invoice:GroupName
	public class GroupNameType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// SimpleType descriptor for GroupNameType2; the class carries no value accessors.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_GroupNameType2]);
			}
		}
		#region Constructors and Destructors

		public GroupNameType2( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	} // GroupNameType2

	// Element FamilyNameType of type http://www.altova.com/samplexml/other-namespace/Logistic-Invoice:FamilyNameType
	public class FamilyNameType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds the FamilyNameType ComplexType descriptor on each read.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_FamilyNameType]);
			}
		}
		#region Constructors and Destructors

		public FamilyNameType( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	// getter / setter for unnamed, 


		public string Value {
			get {
				// Reads the content as a string through the FamilyNameType unnamed member info.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
				return (string) Altova.Xml.XmlTreeOperations.CastToString( Node, mi );
			}

			set {
				// Writes value to the node through SetValue; the member info is fetched per call.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue( Node, mi, value );
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			public override object Current
			{
				get {
					// Wraps the current inner node in a new FamilyNameType.
					return new FamilyNameType( (System.Xml.XmlNode) InnerCurrent ); 
				}
			}
		}



	} // FamilyNameType

	// restricted simple type FamilyNameType2 of element /Logistic_Invoice:LogisticData/Logistic_Invoice:Items/Logistic_Invoice:Item/Logistic_Invoice:Info3/Logistic_Invoice:FamilyName
	public class FamilyNameType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// SimpleType descriptor for FamilyNameType2, rebuilt on every read.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_FamilyNameType2]);
			}
		}
		#region Constructors and Destructors

		public FamilyNameType2( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	} // FamilyNameType2

	// Element CriticalLevelType of type http://www.altova.com/samplexml/other-namespace/Logistic-Invoice:CriticalLevelType
	public class CriticalLevelType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType descriptor for CriticalLevelType, created from the binder type table per
		/// read.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_CriticalLevelType]);
			}
		}
		#region Constructors and Destructors

		public CriticalLevelType( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	// getter / setter for unnamed, 


		public string Value {
			get {
				// The critical level is exposed as a string here, converted by CastToString
				// through the CriticalLevelType unnamed member info rather than parsed into a
				// number.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
				return (string) Altova.Xml.XmlTreeOperations.CastToString( Node, mi );
			}

			set {
				// Stores the string as given through SetValue, using the member info the getter
				// reads with.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue( Node, mi, value );
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			public override object Current
			{
				get {
					// Returns a new CriticalLevelType over the current inner node.
					return new CriticalLevelType( (System.Xml.XmlNode) InnerCurrent ); 
				}
			}
		}



	} // CriticalLevelType

	// restricted simple type CriticalLevelType2 of element /Logistic_Invoice:LogisticData/Logistic_Invoice:Items/Logistic_Invoice:Item/Logistic_Invoice:Info3/Logistic_Invoice:CriticalLevel
	public class CriticalLevelType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// SimpleType descriptor for CriticalLevelType2, built fresh each time.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_CriticalLevelType2]);
			}
		}
		#region Constructors and Destructors

		public CriticalLevelType2( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	} // CriticalLevelType2

	// Regular type ToleranceType3 of element http://www.altova.com/samplexml/other-namespace/Logistic-Invoice:Tolerance
	public class ToleranceType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType descriptor for ToleranceType3 from the shared binder type table.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ToleranceType3]);
			}
		}
		#region Constructors and Destructors

		public ToleranceType3( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	// getter / setter for unnamed, 


		public decimal Value {
			get {
				// Unlike the other wrappers here, the content is read as a decimal: CastToDecimal
				// converts the node text using the ToleranceType3 unnamed member info.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				return (decimal) Altova.Xml.XmlTreeOperations.CastToDecimal( Node, mi );
			}

			set {
				// Passes the decimal to SetValue with the same member info, which turns it back
				// into node content.
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue( Node, mi, value );
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			public override object Current
			{
				get {
					// Wraps the current inner node in a new ToleranceType3, so each item exposes
					// the decimal Value.
					return new ToleranceType3( (System.Xml.XmlNode) InnerCurrent ); 
				}
			}
		}



	} // ToleranceType3

	// restricted simple type ToleranceType4 of field /Logistic_Invoice:LogisticData/Logistic_Invoice:Item/Logistic_Invoice:Info3/Logistic_Invoice:Tolerance
	public class ToleranceType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// SimpleType descriptor for ToleranceType4, built anew on each read.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ToleranceType4]);
			}
		}
		#region Constructors and Destructors

		/// <summary>
		/// Holds the node only; decimal access to this content is provided by ToleranceType3.
		/// </summary>
		public ToleranceType4( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}


		#endregion // Constructors and Destructors
		private void instantiateMembers()
		{


		}


	} // ToleranceType4
}
