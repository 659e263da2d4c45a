/*
 * Wraps nodes of an XML document in typed classes, one per schema type used by an invoice item, so
 * callers read and write element content as strings, decimals or enum values instead of handling
 * XmlNode directly. Each wrapper receives its XmlNode in the constructor. Every accessor first
 * fetches a MemberInfo from the shared Logistic_Invoice_Item_TypeInfo.binder tables, then passes
 * node and MemberInfo to XmlTreeOperations to convert or store the text. Most types come in pairs:
 * a complex-type wrapper with a Value accessor and a nested Enumerator, and a simple-type wrapper
 * that only exposes its static type information. ItemTypeType and TypeOfMaterialType also map the
 * text to and from a nested EnumValues through the schema facets, and can stamp an xsi:type
 * attribute on their node. None of these classes declares a field, so every read goes back to the
 * node at call time.
 */
using System;
using Altova;
using Altova.Xml;
using Altova.Types;
using System.Xml;
using System.Collections.Generic;
using Altova.TypeInfo;

#pragma warning disable 1591

namespace XmlV2Class
{
	namespace Logistic_Invoice_Item
	{	

		///<summary>Complex type Company Part Number Type</summary>
		public partial class CompanyPartNumberType3 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Hides the base StaticInfo and builds a new ComplexType around the binder's entry for
			/// this type on each read, so two reads never return the same object reference.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType3]); }
			}
			
			/// <summary>
			/// The wrapped node is what every accessor below reads from and writes to; the wrapper
			/// keeps no copy of its value.
			/// </summary>
			public CompanyPartNumberType3(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}		
			
			private void instantiateMembers()
			{	
			}

			/// <summary>
			/// The getter and setter look up the same member index, which keeps a value written
			/// here readable back here; changing one index without the other would make them
			/// address different members.
			/// </summary>
			public string Value
			{
				get	
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
					// Conversion from the node is left to XmlTreeOperations together with the
					// member's metadata; this getter adds no default or trimming of its own.
					string retStr = XmlTreeOperations.CastToString(Node, mi);

					return retStr;
				}
				set
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
		
			/// <summary>
			/// Hides the base Enumerator and adapts any IEnumerator of XML nodes into one that
			/// yields CompanyPartNumberType3 wrappers.
			/// </summary>
			new internal class Enumerator : EnumeratorBase, System.Collections.IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Each read of Current creates a fresh wrapper over the same node, and the
						// cast throws InvalidCastException if the inner sequence yields anything
						// other than an XmlNode.
						return new CompanyPartNumberType3((XmlNode)InnerCurrent);
					}
				}
			}
		}

		///<summary>Complex type Company Part Number Type which is enumeration or union</summary>
		public partial class CompanyPartNumberType4 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Unlike its complex counterpart, this returns a SimpleType, and the class offers no
			/// value accessor, so it only exposes schema metadata over the wrapped node.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType4]); }
			}
			

			public CompanyPartNumberType4(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}		
			
			private void instantiateMembers()
			{	
			}
		}

		///<summary>Complex type Item Type Type</summary>
		public partial class ItemTypeType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Builds a new ComplexType from the binder's ItemTypeType entry on every read.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ItemTypeType]); }
			}
			
			public ItemTypeType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}		
			
			private void instantiateMembers()
			{	
			}

			/// <summary>
			/// Maps between the node's text and ItemTypeType.EnumValues by facet position: the
			/// getter hands the text and the range 0 to 2 to GetEnumerationIndex, and the setter
			/// writes the facet string whose index equals the enum's numeric value.
			/// </summary>
			public EnumValues EnumerationValue
			{
				get	
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					string val = XmlTreeOperations.CastToString(Node, mi);
					// The range end 2 equals the number of real members in EnumValues (eP and eM);
					// adding a facet without raising it here and in the setter leaves the new
					// value unreachable.
					return (EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, val, 0, 2);				}
				set
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					// Worked case: setting eM (1) passes the check and stores
					// facets[1].stringValue; setting Invalid (-1) or a cast value such as
					// (EnumValues)2 throws IndexOutOfRangeException before the facets array is
					// indexed and before the node is touched.
					if (value >= 0 && value < (EnumValues)2)
						XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
					else throw new System.IndexOutOfRangeException();
				}
			}		

			/// <summary>
			/// Addresses the same member as EnumerationValue but as raw text, and this setter
			/// performs no check against the enumeration facets, so any string can be stored
			/// through it.
			/// </summary>
			public string Value
			{
				get	
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					string retStr = XmlTreeOperations.CastToString(Node, mi);

					return retStr;
				}
				set
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			/// <summary>
			/// Use this method to insert a xsi:type attribute for this element. This allows type substitution
			/// for element with minOccurs=0 maxOccurs=0.
			/// Call this function if your derived element is replacing the usage of this element in the instance document!
			/// </summary>
			public void SetXsiType()
			{
				// The attribute is placed in the XML Schema instance namespace, and its value is
				// the name ItemType with an empty namespace URI.
				XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("ItemType", ""));
			}

			new internal class Enumerator : EnumeratorBase, System.Collections.IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new ItemTypeType((XmlNode)InnerCurrent);
					}
				}
			}
		/// <summary>
		/// Although indented like a sibling, this enum is nested inside ItemTypeType and is
		/// distinct from TypeOfMaterialType.EnumValues. Each member's number is the facet index
		/// EnumerationValue uses, so members must stay numbered from zero in facet order; Invalid
		/// lies outside the accepted range.
		/// </summary>
		public enum EnumValues
		{
			eP=0,
			eM=1,
			Invalid = -1
		}
		}

		///<summary>Complex type ISO Country Type</summary>
		public partial class ISOCountryType5 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// A fresh ComplexType is built from the binder's ISOCountryType5 entry on each access.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ISOCountryType5]); }
			}
			
			public ISOCountryType5(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}		
			
			private void instantiateMembers()
			{	
			}

			/// <summary>
			/// Plain string access to the node's content; no enumeration mapping is offered for
			/// this type.
			/// </summary>
			public string Value
			{
				get	
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
					string retStr = XmlTreeOperations.CastToString(Node, mi);

					return retStr;
				}
				set
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			/// <summary>
			/// Wraps each XmlNode from the inner enumerator in a new ISOCountryType5 when Current
			/// is read; non-XmlNode items fail the cast.
			/// </summary>
			new internal class Enumerator : EnumeratorBase, System.Collections.IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new ISOCountryType5((XmlNode)InnerCurrent);
					}
				}
			}
		}

		///<summary>Complex type ISO Country Type</summary>
		public partial class ISOCountryType6 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Simple-type counterpart of ISOCountryType5, exposing only SimpleType metadata and no
			/// accessors.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ISOCountryType6]); }
			}
			

			public ISOCountryType6(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}		
			
			private void instantiateMembers()
			{	
			}
		}

		///<summary>Complex type HTS Plant Type</summary>
		public partial class HTSPlantType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns a new ComplexType over the binder's HTSPlantType entry on every call.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_HTSPlantType]); }
			}
			
			public HTSPlantType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}		
			
			private void instantiateMembers()
			{	
			}

			/// <summary>
			/// Both accessors resolve the HTSPlantType member on each call instead of caching the
			/// MemberInfo.
			/// </summary>
			public string Value
			{
				get	
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
					string retStr = XmlTreeOperations.CastToString(Node, mi);

					return retStr;
				}
				set
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			/// <summary>
			/// Yields a new HTSPlantType over the current inner node for each read of Current.
			/// </summary>
			new internal class Enumerator : EnumeratorBase, System.Collections.IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new HTSPlantType((XmlNode)InnerCurrent);
					}
				}
			}
		}

		///<summary>Complex type HTS Plant Type</summary>
		public partial class HTSPlantType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Metadata-only wrapper: StaticInfo is its sole public member besides the constructor.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_HTSPlantType2]); }
			}
			

			public HTSPlantType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}		
			
			private void instantiateMembers()
			{	
			}
		}

		///<summary>Complex type Type of Material Type</summary>
		public partial class TypeOfMaterialType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Builds a new ComplexType from the binder's TypeOfMaterialType entry each time it is
			/// read.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_TypeOfMaterialType]); }
			}
			
			public TypeOfMaterialType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}		
			
			private void instantiateMembers()
			{	
			}

			/// <summary>
			/// Same facet-position mapping as ItemTypeType.EnumerationValue, but over the range 0
			/// to 6 and with TypeOfMaterialType.EnumValues.
			/// </summary>
			public EnumValues EnumerationValue
			{
				get	
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					string val = XmlTreeOperations.CastToString(Node, mi);
					// The upper bound 6 must match both the setter's check and the six real
					// members of the nested enum.
					return (EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, val, 0, 6);				}
				set
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					// Worked case: eZROH (5) passes and writes facets[5].stringValue;
					// (EnumValues)6 or Invalid throws IndexOutOfRangeException and the node is
					// left unchanged.
					if (value >= 0 && value < (EnumValues)6)
						XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
					else throw new System.IndexOutOfRangeException();
				}
			}		

			/// <summary>
			/// Raw text access to the member EnumerationValue maps; a string written here is not
			/// checked against the facets by this setter.
			/// </summary>
			public string Value
			{
				get	
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					string retStr = XmlTreeOperations.CastToString(Node, mi);

					return retStr;
				}
				set
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			/// <summary>
			/// Use this method to insert a xsi:type attribute for this element. This allows type substitution
			/// for element with minOccurs=0 maxOccurs=0.
			/// Call this function if your derived element is replacing the usage of this element in the instance document!
			/// </summary>
			public void SetXsiType()
			{
				// Sets xsi:type in the schema instance namespace to the name TypeOfMaterial with
				// no namespace URI, marking the node with this type.
				XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TypeOfMaterial", ""));
			}

			new internal class Enumerator : EnumeratorBase, System.Collections.IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new TypeOfMaterialType((XmlNode)InnerCurrent);
					}
				}
			}
		/// <summary>
		/// Nested in TypeOfMaterialType; the numbers are facet indexes, so inserting or reordering
		/// members changes which facet string EnumerationValue writes.
		/// </summary>
		public enum EnumValues
		{
			eFERT=0,
			eHALB=1,
			eZERS=2,
			eZFHM=3,
			eZHIB=4,
			eZROH=5,
			Invalid = -1
		}
		}

		///<summary>Complex type Serial Number Type</summary>
		public partial class SerialNumberType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Creates a new ComplexType for the binder's SerialNumberType entry on each read.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_SerialNumberType]); }
			}
			
			public SerialNumberType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}		
			
			private void instantiateMembers()
			{	
			}

			/// <summary>
			/// Reads and writes the node's content as a string through the SerialNumberType member
			/// metadata.
			/// </summary>
			public string Value
			{
				get	
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
					string retStr = XmlTreeOperations.CastToString(Node, mi);

					return retStr;
				}
				set
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			/// <summary>
			/// Each read of Current wraps the inner enumerator's current XmlNode in a new
			/// SerialNumberType.
			/// </summary>
			new internal class Enumerator : EnumeratorBase, System.Collections.IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new SerialNumberType((XmlNode)InnerCurrent);
					}
				}
			}
		}

		///<summary>Complex type Serial Number Type</summary>
		public partial class SerialNumberType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Simple-type form of the serial number; it carries only the SimpleType metadata.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_SerialNumberType2]); }
			}
			

			public SerialNumberType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}		
			
			private void instantiateMembers()
			{	
			}
		}

		///<summary>Complex type Project Name Type</summary>
		public partial class ProjectNameType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns a freshly built ComplexType for ProjectNameType whenever it is read.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ProjectNameType]); }
			}
			
			public ProjectNameType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}		
			
			private void instantiateMembers()
			{	
			}

			/// <summary>
			/// Both accessors depend on the binder's ProjectNameType member entry; conversion rules
			/// come from that entry's metadata.
			/// </summary>
			public string Value
			{
				get	
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
					string retStr = XmlTreeOperations.CastToString(Node, mi);

					return retStr;
				}
				set
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			/// <summary>
			/// Turns an enumerator of XML nodes into ProjectNameType wrappers, one new wrapper per
			/// read of Current.
			/// </summary>
			new internal class Enumerator : EnumeratorBase, System.Collections.IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new ProjectNameType((XmlNode)InnerCurrent);
					}
				}
			}
		}

		///<summary>Complex type Project Name Type</summary>
		public partial class ProjectNameType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Metadata-only simple-type wrapper for the project name.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ProjectNameType2]); }
			}
			

			public ProjectNameType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}		
			
			private void instantiateMembers()
			{	
			}
		}

		///<summary>Complex type Group Name Type</summary>
		public partial class GroupNameType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Builds a new ComplexType from the binder's GroupNameType entry on every access.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_GroupNameType]); }
			}
			
			public GroupNameType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}		
			
			private void instantiateMembers()
			{	
			}

			/// <summary>
			/// String accessor over the node, resolved through the GroupNameType member metadata on
			/// each call.
			/// </summary>
			public string Value
			{
				get	
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
					string retStr = XmlTreeOperations.CastToString(Node, mi);

					return retStr;
				}
				set
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			/// <summary>
			/// Wraps the inner current node as a GroupNameType each time Current is read; the cast
			/// requires an XmlNode.
			/// </summary>
			new internal class Enumerator : EnumeratorBase, System.Collections.IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new GroupNameType((XmlNode)InnerCurrent);
					}
				}
			}
		}

		///<summary>Complex type Group Name Type</summary>
		public partial class GroupNameType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Exposes only SimpleType metadata for the group name; it has no value accessor.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_GroupNameType2]); }
			}
			

			public GroupNameType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}		
			
			private void instantiateMembers()
			{	
			}
		}

		///<summary>Complex type Family Name Type</summary>
		public partial class FamilyNameType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// A new ComplexType is created from the binder's FamilyNameType entry on each read.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_FamilyNameType]); }
			}
			
			public FamilyNameType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}		
			
			private void instantiateMembers()
			{	
			}

			/// <summary>
			/// Getter and setter share the FamilyNameType member index, so written values read back
			/// through the same metadata.
			/// </summary>
			public string Value
			{
				get	
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
					string retStr = XmlTreeOperations.CastToString(Node, mi);

					return retStr;
				}
				set
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			/// <summary>
			/// Produces a new FamilyNameType for the inner enumerator's current XmlNode on every
			/// read of Current.
			/// </summary>
			new internal class Enumerator : EnumeratorBase, System.Collections.IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new FamilyNameType((XmlNode)InnerCurrent);
					}
				}
			}
		}

		///<summary>Complex type Family Name Type</summary>
		public partial class FamilyNameType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Simple-type form of the family name, offering only its SimpleType metadata.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_FamilyNameType2]); }
			}
			

			public FamilyNameType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}		
			
			private void instantiateMembers()
			{	
			}
		}

		///<summary>Complex type Critical Level Type</summary>
		public partial class CriticalLevelType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Builds a new ComplexType for CriticalLevelType on each read.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_CriticalLevelType]); }
			}
			
			public CriticalLevelType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}		
			
			private void instantiateMembers()
			{	
			}

			/// <summary>
			/// Exposes the content as a string; this class does not offer the enum mapping that
			/// ItemTypeType and TypeOfMaterialType have.
			/// </summary>
			public string Value
			{
				get	
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
					string retStr = XmlTreeOperations.CastToString(Node, mi);

					return retStr;
				}
				set
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			/// <summary>
			/// Each read of Current wraps the current inner node in a new CriticalLevelType.
			/// </summary>
			new internal class Enumerator : EnumeratorBase, System.Collections.IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new CriticalLevelType((XmlNode)InnerCurrent);
					}
				}
			}
		}

		///<summary>Complex type Critical Level Type which is enumeration or union</summary>
		public partial class CriticalLevelType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Metadata-only wrapper; the SimpleType it returns is built from the binder's
			/// CriticalLevelType2 entry.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_CriticalLevelType2]); }
			}
			

			public CriticalLevelType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}		
			
			private void instantiateMembers()
			{	
			}
		}

		///<summary>Complex type Tolerance Type</summary>
		public partial class ToleranceType3 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns a newly built ComplexType for ToleranceType3 on every access.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ToleranceType3]); }
			}
			
			public ToleranceType3(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}		
			
			private void instantiateMembers()
			{	
			}

			/// <summary>
			/// The only accessor in this file typed as decimal: reads convert the node's text
			/// through CastToDecimal, and writes pass the decimal to the SetValue overload for
			/// decimals.
			/// </summary>
			public decimal Value
			{
				get	
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
					// Turning the text into a number, including how unparsable text is handled, is
					// left to CastToDecimal; this getter returns its result unchanged.
					decimal retDecimal = XmlTreeOperations.CastToDecimal(Node, mi);

					return retDecimal;
				}
				set
				{
					MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			/// <summary>
			/// Adapts an enumerator of XML nodes into ToleranceType3 wrappers, creating one per
			/// read of Current.
			/// </summary>
			new internal class Enumerator : EnumeratorBase, System.Collections.IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new ToleranceType3((XmlNode)InnerCurrent);
					}
				}
			}
		}

		///<summary>Complex type Tolerance Type</summary>
		public partial class ToleranceType4 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Simple-type counterpart of ToleranceType3, exposing SimpleType metadata only.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ToleranceType4]); }
			}
			

			public ToleranceType4(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}		
			
			private void instantiateMembers()
			{	
			}
		}
	}
}
