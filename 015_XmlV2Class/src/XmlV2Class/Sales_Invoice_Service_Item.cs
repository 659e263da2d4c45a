/*
 * Wraps XML nodes of an invoice service-item schema in typed classes. Each class is built around
 * an XmlNode and reads its schema metadata from Sales_Invoice_Service_Item_TypeInfo.binder by
 * index constants. MeasureUnit is the only complex type here: its constructor builds three
 * attribute accessors that read and write the node's attributes through the shared owner. The
 * other classes wrap simple types and only expose an EnumValues enum of permitted values.
 */
using System; 
using System.Xml; 
using Altova.Types; 
using Altova.Xml; 
 
namespace XmlV2Class
{ 
	namespace Sales_Invoice_Service_Item
	{ 
		public class MeasureUnit : Altova.Xml.TypeBase 
		{ 
			/// <summary>
			/// Builds a fresh ComplexType wrapper on every read; `new` hides the base class's
			/// StaticInfo, so the result depends on the static type used to reach it.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_MeasureUnit]); 
				}
			}
			 
			/// Node constructor 
			public MeasureUnit(System.Xml.XmlNode init) : base(init)
			{
				// Must run before any accessor is used; otherwise Name, ISOCode and Type2 stay
				// null and any access throws NullReferenceException.
				instantiateMembers();
			}
			private void instantiateMembers() 
			{ 
				// Each accessor keeps this wrapper, not the node itself, so every read or write
				// goes through owner.Node as it is at call time.
				Name = new @MemberAttribute_Name(this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
				ISOCode = new @MemberAttribute_ISOCode(this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
				Type2 = new @MemberAttribute_Type2(this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
			} 
			
			/// <summary>
			/// Public, writable fields that instantiateMembers assigns once per wrapper.
			/// </summary>
			public MemberAttribute_Name Name; 
			public MemberAttribute_ISOCode ISOCode; 
			public MemberAttribute_Type2 Type2; 
			
			 
			public void SetXsiType() 
			{ 
				// Writes an xsi:type attribute in the XML Schema instance namespace, with the
				// unqualified name MeasureUnit, so the node states its type explicitly in the
				// document.
				Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MeasureUnit", ""));
			} 

			/// <summary>
			/// Turns a raw node enumeration into MeasureUnit wrappers.
			/// </summary>
			new internal class Enumerator : EnumeratorBase
			{ 
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {} 
				/// <summary>
				/// Creates a new wrapper on each read of Current, so two reads return distinct
				/// objects over the same node; a non-XmlNode item makes the cast throw
				/// InvalidCastException.
				/// </summary>
				public override object Current { get{ return new MeasureUnit((System.Xml.XmlNode)InnerCurrent); } }
			} 
			 
			/// Attribute accessor class 
			public class MemberAttribute_Name
			{
				/// <summary>
				/// The wrapper whose Node is read, together with the member metadata that
				/// identifies the attribute.
				/// </summary>
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				} 
				
				public string Value 
				{
					get
					{
						// Locates the attribute described by info on the owner's node, then
						// converts it to a string using the same metadata.
						return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						// Writes through the member metadata rather than by attribute name, so the
						// XML name and namespace come from info.
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}
				
				public bool Exists()
				{
					// Reports presence only by whether GetAttribute returns non-null; an attribute
					// with an empty value still counts as existing.
					return owner.GetAttribute(info) != null;
				}

				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				/// <summary>
				/// Wraps the raw member metadata in a new Meta.Attribute object on each access.
				/// </summary>
				public Altova.Xml.Meta.Attribute Info
				{
					get { return new Altova.Xml.Meta.Attribute(info); }
				}
			} 
			
			/// Attribute accessor class 
			public class MemberAttribute_ISOCode
			{
				/// <summary>
				/// Same pattern as the Name accessor, bound to the ISOCode member metadata.
				/// </summary>
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				} 
				
				public string Value 
				{
					get
					{
						// Read path identical to Name: find the attribute by metadata, then
						// convert it to a string.
						return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}
				
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}

				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				public Altova.Xml.Meta.Attribute Info
				{
					get { return new Altova.Xml.Meta.Attribute(info); }
				}
			} 
			
			/// Attribute accessor class 
			public class MemberAttribute_Type2
			{
				/// <summary>
				/// Same pattern as the other accessors, but also exposes the attribute as an
				/// enumeration.
				/// </summary>
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				} 
				
				public string Value 
				{
					get
					{
						// Returns the raw text; EnumerationValue below maps the same text to an
						// index.
						return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}
				
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}

				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				public Altova.Xml.Meta.Attribute Info
				{
					get { return new Altova.Xml.Meta.Attribute(info); }
				}
				
				/// Convert returned enumerated value to its EnumValues value.
				public MeasureType.EnumValues EnumerationValue
				{
					// Reads the attribute text and asks GetEnumerationIndex for its position among
					// facets 0 to 10, then casts that number to MeasureType.EnumValues.
					get { return (MeasureType.EnumValues) GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 10); }
					// Accepts only 0 to 9 and writes the facet string at that index; for example,
					// value 3 writes facets[3].stringValue. A value of -1 or 10 throws
					// IndexOutOfRangeException and leaves the node unchanged.
					set { if (value >= 0 && (int) value < 10) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value].stringValue); else throw new System.IndexOutOfRangeException(); }
				} 
			} 
		} // MeasureUnit
	} // Sales_Invoice_Service_Item
} // XmlV2Class
namespace XmlV2Class
{ 
	namespace Sales_Invoice_Service_Item
	{ 
		/// <summary>
		/// Simple type with no attributes, so its instantiateMembers has nothing to create.
		/// </summary>
		public class MethodOfValuation : Altova.Xml.TypeBase 
		{ 
			new public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					// Returns a SimpleType wrapper rather than the ComplexType that MeasureUnit
					// uses.
					return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_MethodOfValuation]); 
				}
			}
			 
			/// Node constructor 
			public MethodOfValuation(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers() 
			{ 
			} 
			
			
			/// <summary>
			/// Members are numbered contiguously from 0 to 6 in declaration order; Invalid = -1
			/// lies outside that range, so it can mark a value that is not one of the listed
			/// members.
			/// </summary>
			public enum EnumValues : int {
			eTVS = 0,
			eCV = 1,
			eTV = 2,
			eTVI = 3,
			eUPVS = 4,
			eRV = 5,
			eLR = 6,
			Invalid = -1
			};
		} // MethodOfValuation
	} // Sales_Invoice_Service_Item
} // XmlV2Class
namespace XmlV2Class
{ 
	namespace Sales_Invoice_Service_Item
	{ 
		/// <summary>
		/// Simple type whose enumeration has two members.
		/// </summary>
		public class MinimumType : Altova.Xml.TypeBase 
		{ 
			new public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_MinimumType]); 
				}
			}
			 
			/// Node constructor 
			public MinimumType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers() 
			{ 
			} 
			
			
			/// <summary>
			/// Valid values are 0 and 1; Invalid is -1.
			/// </summary>
			public enum EnumValues : int {
			eUM = 0,
			eCOST = 1,
			Invalid = -1
			};
		} // MinimumType
	} // Sales_Invoice_Service_Item
} // XmlV2Class
namespace XmlV2Class
{ 
	namespace Sales_Invoice_Service_Item
	{ 
		/// <summary>
		/// Simple type that only carries an enumeration, with no attribute members.
		/// </summary>
		public class NotificationType : Altova.Xml.TypeBase 
		{ 
			new public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_NotificationType]); 
				}
			}
			 
			/// Node constructor 
			public NotificationType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers() 
			{ 
			} 
			
			
			/// <summary>
			/// Four members numbered 0 to 3, plus Invalid = -1.
			/// </summary>
			public enum EnumValues : int {
			eEXCEPTION = 0,
			eTRANSACTION = 1,
			eINVITATION = 2,
			eMESSAGE = 3,
			Invalid = -1
			};
		} // NotificationType
	} // Sales_Invoice_Service_Item
} // XmlV2Class
namespace XmlV2Class
{ 
	namespace Sales_Invoice_Service_Item
	{ 
		/// <summary>
		/// Simple type, set up the same way as the other enumeration wrappers.
		/// </summary>
		public class OperationType : Altova.Xml.TypeBase 
		{ 
			new public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_OperationType]); 
				}
			}
			 
			/// Node constructor 
			public OperationType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers() 
			{ 
			} 
			
			
			/// <summary>
			/// Five members numbered 0 to 4, plus Invalid = -1.
			/// </summary>
			public enum EnumValues : int {
			eI = 0,
			eE = 1,
			eVN = 2,
			eCN = 3,
			eCU = 4,
			Invalid = -1
			};
		} // OperationType
	} // Sales_Invoice_Service_Item
} // XmlV2Class
namespace XmlV2Class
{ 
	namespace Sales_Invoice_Service_Item
	{ 
		/// <summary>
		/// Simple type with a two-member enumeration.
		/// </summary>
		public class OrderClassification : Altova.Xml.TypeBase 
		{ 
			new public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_OrderClassification]); 
				}
			}
			 
			/// Node constructor 
			public OrderClassification(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers() 
			{ 
			} 
			
			
			/// <summary>
			/// Members are 0 and 1; -1 is reserved for Invalid.
			/// </summary>
			public enum EnumValues : int {
			eM = 0,
			eS = 1,
			Invalid = -1
			};
		} // OrderClassification
	} // Sales_Invoice_Service_Item
} // XmlV2Class
namespace XmlV2Class
{ 
	namespace Sales_Invoice_Service_Item
	{ 
		/// <summary>
		/// Simple type with a two-member enumeration.
		/// </summary>
		public class OrderType : Altova.Xml.TypeBase 
		{ 
			new public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_OrderType]); 
				}
			}
			 
			/// Node constructor 
			public OrderType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers() 
			{ 
			} 
			
			
			/// <summary>
			/// Members are 0 and 1; -1 is reserved for Invalid.
			/// </summary>
			public enum EnumValues : int {
			eOPEN = 0,
			eCLOSED = 1,
			Invalid = -1
			};
		} // OrderType
	} // Sales_Invoice_Service_Item
} // XmlV2Class
namespace XmlV2Class
{ 
	namespace Sales_Invoice_Service_Item
	{ 
		/// <summary>
		/// Simple type with a five-member enumeration.
		/// </summary>
		public class OtherInstances : Altova.Xml.TypeBase 
		{ 
			new public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_OtherInstances]); 
				}
			}
			 
			/// Node constructor 
			public OtherInstances(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers() 
			{ 
			} 
			
			
			/// <summary>
			/// eN_A is member 4, the last valid value; Invalid stays at -1.
			/// </summary>
			public enum EnumValues : int {
			eACU = 0,
			eDMI = 1,
			eFGM = 2,
			eIM = 3,
			eN_A = 4,
			Invalid = -1
			};
		} // OtherInstances
	} // Sales_Invoice_Service_Item
} // XmlV2Class
namespace XmlV2Class
{ 
	namespace Sales_Invoice_Service_Item
	{ 
		/// <summary>
		/// Simple type with a two-member enumeration, the last one in this file.
		/// </summary>
		public class OwnType : Altova.Xml.TypeBase 
		{ 
			new public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_OwnType]); 
				}
			}
			 
			/// Node constructor 
			public OwnType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers() 
			{ 
			} 
			
			
			/// <summary>
			/// Members are 0 and 1; -1 is reserved for Invalid.
			/// </summary>
			public enum EnumValues : int {
			eOWN = 0,
			eTHIRD_PARTIES = 1,
			Invalid = -1
			};
		} // OwnType
	} // Sales_Invoice_Service_Item
} // XmlV2Class
