 /*
  * Wraps XML element nodes from an invoice schema in typed objects so their attributes can be read
  * and written as properties. MeasureUnit builds one accessor object per attribute, each holding
  * the owning wrapper and a member descriptor taken from Sales_Invoice_TypeInfo.binder. Every read
  * and write goes straight to owner.Node through XmlTreeOperations, so the accessors hold no copy
  * of attribute values. MethodOfValuation and MinimumType have no members and carry only their
  * enumeration values.
  */
 using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using Altova.Xml;
using Altova.Types;





namespace XmlV2Class
{
	namespace Sales_Invoice
	{
		/// <summary>
		/// Wraps one element node; the node passed to the constructor is the one all four attribute
		/// accessors read and change.
		/// </summary>
		public class MeasureUnit : Altova.Xml.TypeBase // element complexType
		{
			public MeasureUnit.MemberAttribute_Name Name;
			public MeasureUnit.MemberAttribute_ISOCode ISOCode;
			public MeasureUnit.MemberAttribute_Type2 Type2;
			public MeasureUnit.MemberAttribute_CustomCode CustomCode;

			/// <summary>
			/// Builds a new descriptor object on every read from the shared binder's type table, so
			/// callers should not rely on getting the same instance twice.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo{get{
			 return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_MeasureUnit]); }}

			public MeasureUnit(System.Xml.XmlNode init) : base(init)
			{
				// Must run in the constructor: until it does, Name, ISOCode, Type2 and CustomCode
				// are null and any attribute access throws.
				instantiateMembers();
			}

			private void instantiateMembers() 
			{
				
				Name = new MeasureUnit.MemberAttribute_Name(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
				ISOCode = new MeasureUnit.MemberAttribute_ISOCode(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
				Type2 = new MeasureUnit.MemberAttribute_Type2(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
				CustomCode = new MeasureUnit.MemberAttribute_CustomCode(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_MeasureUnit_altova_CustomCode]);
			}
			
			/// <summary>
			/// Writes xsi:type in the XML Schema instance namespace with the unqualified name
			/// MeasureUnit (empty namespace), marking the element's type explicitly in the
			/// document.
			/// </summary>
			public void SetXsiType()
			{
				XmlTreeOperations.SetAttribute (this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName ("MeasureUnit", ""));
			}

			/// <summary>
			/// Each read of Current wraps the inner enumerator's current node in a new MeasureUnit,
			/// so two reads give distinct wrappers over the same node.
			/// </summary>
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base( inner ) {}
				public override object Current { get { return new MeasureUnit((System.Xml.XmlNode) InnerCurrent); } }
			}
			
			
			// Provides direct access to the 'Name' attribute
			public class MemberAttribute_Name
			{
				/// <summary>
				/// Wrapper whose Node is read on every access, so the accessor follows that node
				/// rather than a snapshot of it.
				/// </summary>
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
	
				public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
	
				/// <summary>
				/// Looks the attribute up by its descriptor on every get and converts it to a
				/// string according to info; set writes through SetValue on the same node.
				/// </summary>
				public string Value 
				{ get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); } 
				  set {             XmlTreeOperations.SetValue(owner.Node, info, value); } }
	
				/// <summary>
				/// Presence is decided by whether the owner finds the attribute, not by its value,
				/// so an attribute holding an empty string still counts as existing.
				/// </summary>
				public bool Exists()           { return owner.GetAttribute(info) != null; }
				public void Remove()           { owner.RemoveAttribute(info); }
				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			}

			// Provides direct access to the 'ISOCode' attribute
			public class MemberAttribute_ISOCode
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
	
				public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
	
				public string Value 
				{ get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); } 
				  set {             XmlTreeOperations.SetValue(owner.Node, info, value); } }
	
				public bool Exists()           { return owner.GetAttribute(info) != null; }
				public void Remove()           { owner.RemoveAttribute(info); }
				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			}

			// Provides direct access to the 'Type2' attribute
			public class MemberAttribute_Type2
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
	
				public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
	
				public string Value 
				{ get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); } 
				  set {             XmlTreeOperations.SetValue(owner.Node, info, value); } }
	
				public bool Exists()           { return owner.GetAttribute(info) != null; }
				public void Remove()           { owner.RemoveAttribute(info); }
				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
				
				/// <summary>
				/// Maps the attribute's current text to an index in MeasureType.EnumValues, with
				/// the search bounded by the range 0 to 10 passed to GetEnumerationIndex.
				/// </summary>
				public MeasureType.EnumValues EnumerationValue 
				{ 
					get { return (MeasureType.EnumValues) GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 10); } 
					// Accepts indexes 0 through 9 only and writes the facet string stored at that
					// index; for example, 3 writes facets[3].stringValue, while 10 or Invalid (-1)
					// throws IndexOutOfRangeException without touching the node.
					set { if ((int)value >= 0 && (int)value < 10) XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue); else throw new IndexOutOfRangeException(); } 
				}
			}

			// Provides direct access to the 'CustomCode' attribute
			public class MemberAttribute_CustomCode
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
	
				public MemberAttribute_CustomCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
	
				/// <summary>
				/// The same accessor pattern, but the value is converted with CastToInt on get, and
				/// the int is passed directly to SetValue on set.
				/// </summary>
				public int Value 
				{ get { return XmlTreeOperations.CastToInt(XmlTreeOperations.FindAttribute(owner.Node, info), info); } 
				  set {             XmlTreeOperations.SetValue(owner.Node, info, value); } }
	
				public bool Exists()           { return owner.GetAttribute(info) != null; }
				public void Remove()           { owner.RemoveAttribute(info); }
				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			}
		}	
		
		public class MethodOfValuation : Altova.Xml.TypeBase // simpleType
		{

			public static Altova.Xml.Meta.SimpleType StaticInfo{get{
			 return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_MethodOfValuation]); }}

			public MethodOfValuation(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers() 
			{
				
			}
			
			/// <summary>
			/// Members are numbered 0 to 6 in the order listed, and Invalid is -1, which lies
			/// outside that range.
			/// </summary>
			public enum EnumValues {

				eTVS = 0,

				eCV = 1,

				eTV = 2,

				eTVI = 3,

				eUPVS = 4,

				eRV = 5,

				eLR = 6,

				Invalid = -1
			}
		}	
		
		public class MinimumType : Altova.Xml.TypeBase // simpleType
		{

			public static Altova.Xml.Meta.SimpleType StaticInfo{get{
			 return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_MinimumType]); }}

			public MinimumType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers() 
			{
				
			}
			
			/// <summary>
			/// Two listed values numbered 0 and 1, with Invalid as -1, following the same pattern
			/// as MethodOfValuation.
			/// </summary>
			public enum EnumValues {

				eUM = 0,

				eCOST = 1,

				Invalid = -1
			}
		}	
	}
}
