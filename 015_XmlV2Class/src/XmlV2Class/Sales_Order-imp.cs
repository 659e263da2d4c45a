/*
 * Wraps XML DOM nodes in typed classes for a sales-order schema, each built from an XmlNode that
 * it hands to TypeBase. Type and member metadata come from Sales_Order_TypeInfo.binder: StaticInfo
 * picks a type entry, and the properties pick member entries that XmlTreeOperations uses to read
 * or write the node's text or attributes. Some classes expose only StaticInfo, others add a Value
 * string, and DocumentTypeType and TransportTypeType also map text onto their member's facet list
 * through EnumerationValue. Nested Enumerator classes wrap each item of an inner enumeration in a
 * new instance. Constructors call instantiateMembers so member accessors such as CompanyNumber
 * exist before any caller uses them.
 */
using System;
using System.Xml;
using System.Collections;
using Altova.Xml;
using Altova.XmlDom;
using Altova.Types;
using Altova.TypeInfo;



namespace XmlV2Class.Sales_Order
{

#region StreetType 

	/// <summary>
	/// Simple-type wrapper with no members of its own, so reading or writing its content goes
	/// through the inherited TypeBase node access.
	/// </summary>
	public class StreetType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Each read builds a new SimpleType around the binder's type entry, chosen by a
				// constant index, so two reads never return the same object.
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_StreetType]);
			}
		}



		public StreetType(XmlNode init) : base(init)
		{
			
			
			// instantiateMembers is empty for this type, so construction only stores the node in
			// TypeBase.
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
#endregion // StreetType 

#region Ext_NoType 

	public class Ext_NoType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_Ext_NoType]);
			}
		}



		public Ext_NoType(XmlNode init) : base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
#endregion // Ext_NoType 

#region Int_NoType 

	public class Int_NoType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_Int_NoType]);
			}
		}



		public Int_NoType(XmlNode init) : base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
#endregion // Int_NoType 

#region NeighborhoodType 

	public class NeighborhoodType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_NeighborhoodType]);
			}
		}



		public NeighborhoodType(XmlNode init) : base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
#endregion // NeighborhoodType 

#region DocumentTypeType 

	public class DocumentTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_DocumentTypeType]);
			}
		}



		public DocumentTypeType(XmlNode init) : base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Maps the node's text to a position among the 16 values of EnumValues, drawing on the
		/// member's facet strings.
		/// </summary>
		public EnumValues EnumerationValue
		 {
			get
			{
				MemberInfo mi__ = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// The getter passes offset 1 and count 16 to GetEnumerationIndex, which matches
				// the setter's facets[value+1] lookup; if the call yields -1, the cast gives
				// EnumValues.Invalid.
				return (EnumValues)GetEnumerationIndex(
					mi__, XmlTreeOperations.CastToString(Node, mi__),
					1, 16);
			}
			set
			{
				MemberInfo mi__ = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// For example, eLPO is 1, passes 0 <= 1 < 16, and writes facets[2].stringValue.
				// Invalid (-1), or any cast integer of 16 or more, throws IndexOutOfRangeException
				// before the node is changed.
				if (value >= 0 && (int)value < 16)
					XmlTreeOperations.SetValue(
						Node, mi__, mi__.DataType.facets[(int)value+1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Reads and writes the raw text of the same member with no enumeration check, so any
		/// string can be stored here; EnumerationValue then decides how that text maps.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo mi__ = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi__);
			}
			set
			{
				MemberInfo mi__ = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi__, value);
			}
		}

		public void SetXsiType()
		{
			// Writes an xsi:type attribute in the XML Schema instance namespace that names
			// DocumentType in the empty namespace, so the element states its type explicitly.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("DocumentType", ""));
		}

		/// <summary>
		/// Adapts an inner IEnumerator so that enumerating yields DocumentTypeType wrappers instead
		/// of bare nodes.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// A new wrapper is created on every Current read, and the cast throws
				// InvalidCastException if the inner item is not an XmlNode.
				get { return new DocumentTypeType((XmlNode)InnerCurrent); }
			}
		}

		/// <summary>
		/// Declaration order fixes the numbers 0 to 15 that the setter turns into facet positions,
		/// so reordering members changes which string is written for a given name.
		/// </summary>
		public enum EnumValues
		{

			ePQU = 0,
			eLPO,
			ePOR,
			ePRE,
			eMMI,
			ePIN,
			eTDO,
			eCRE,
			eYRE,
			eWRE,
			eLBI,
			eGALDARIO,
			eCOR,
			eSOR,
			eSEI,
			eSER,
			Invalid = -1
		};
	}
#endregion // DocumentTypeType 

#region CompanyType6 
	public class CompanyType6 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Set in instantiateMembers during construction. Because the field is public and writable,
		/// replacing it loses the binding to this instance's member entry.
		/// </summary>
		public CompanyType6.MemberAttribute_CompanyNumber CompanyNumber;
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CompanyType6]);
			}
		}



		public CompanyType6(XmlNode init) : base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			// Binds the accessor to this wrapper and to the CompanyNumber member entry; once the
			// constructor returns, the field is non-null.
			CompanyNumber = new CompanyType6.MemberAttribute_CompanyNumber(this, Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CompanyType6_altova_CompanyNumber]);
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new CompanyType6((XmlNode)InnerCurrent); }
			}
		}
		/// <summary>
		/// Holds no value of its own: each call goes back to owner.Node, so it always reflects the
		/// current state of the DOM.
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				// The getter first locates the attribute node with FindAttribute and then casts
				// it, while the setter hands the owner's element to SetValue and lets the member
				// info target the attribute.
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists()
			{
				// True only when the owner's GetAttribute call for this member returns a non-null
				// result.
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				// Removes the attribute through the owner. A later Value read then goes through
				// FindAttribute on a node without that attribute.
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				// Builds a new metadata wrapper around the stored MemberInfo on each read.
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
	}
#endregion // CompanyType6 

#region TransportTypeType 

	public class TransportTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_TransportTypeType]);
			}
		}



		public TransportTypeType(XmlNode init) : base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Same scheme as DocumentTypeType, but here an enum value's number is its facet position
		/// directly, with no offset of one.
		/// </summary>
		public EnumValues EnumerationValue
		 {
			get
			{
				MemberInfo mi__ = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// Offset 0 and count 13: for example, text equal to facets[1] maps to eSEA (1).
				return (EnumValues)GetEnumerationIndex(
					mi__, XmlTreeOperations.CastToString(Node, mi__),
					0, 13);
			}
			set
			{
				MemberInfo mi__ = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// eUNDECLARED (12) is the highest accepted value and writes facets[12]; a cast 13
				// or Invalid throws IndexOutOfRangeException.
				if (value >= 0 && (int)value < 13)
					XmlTreeOperations.SetValue(
						Node, mi__, mi__.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		public string Value
		{
			get
			{
				MemberInfo mi__ = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi__);
			}
			set
			{
				MemberInfo mi__ = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi__, value);
			}
		}

		public void SetXsiType()
		{
			// Marks the element with xsi:type naming TransportType in the empty namespace, in the
			// same way as DocumentTypeType.SetXsiType.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TransportType", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Wraps each inner item in a new TransportTypeType; items that are not XmlNode
				// make the cast throw.
				get { return new TransportTypeType((XmlNode)InnerCurrent); }
			}
		}

		/// <summary>
		/// The 13 named members are numbered 0 to 12 in declaration order, and those numbers index
		/// the facets directly.
		/// </summary>
		public enum EnumValues
		{

			eAIR = 0,
			eSEA,
			eTRUCK,
			eRAILROADER,
			eRAILROADER_DBLR,
			eOTHERS,
			eMAIL,
			eMULTIMODAL,
			eWAGON_RAILROADER,
			ePIPE,
			eCABLES,
			ePIPELINES,
			eUNDECLARED,
			Invalid = -1
		};
	}
#endregion // TransportTypeType 

#region CustomCodeType 

	/// <summary>
	/// Simple-type wrapper with no members; only StaticInfo and the inherited node handling apply.
	/// </summary>
	public class CustomCodeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CustomCodeType]);
			}
		}



		public CustomCodeType(XmlNode init) : base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
#endregion // CustomCodeType 

#region CorporateNumberType 

	/// <summary>
	/// Complex-type wrapper whose content is one unnamed text member exposed through Value.
	/// </summary>
	public class CorporateNumberType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CorporateNumberType]);
			}
		}



		public CorporateNumberType(XmlNode init) : base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}

		public string Value
		{
			get
			{
				// The member entry is looked up in the binder on every access and not cached, so
				// each get or set costs one table index.
				MemberInfo mi__ = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi__);
			}
			set
			{
				MemberInfo mi__ = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				// Writes the string through SetValue with no format check here, so any restriction
				// on corporate numbers is not enforced by this class.
				XmlTreeOperations.SetValue(Node, mi__, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new CorporateNumberType((XmlNode)InnerCurrent); }
			}
		}
	}
#endregion // CorporateNumberType 

#region CorporateNumberType2 

	/// <summary>
	/// Simple-type companion to CorporateNumberType, exposing only its type metadata.
	/// </summary>
	public class CorporateNumberType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CorporateNumberType2]);
			}
		}



		public CorporateNumberType2(XmlNode init) : base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
#endregion // CorporateNumberType2 

#region CompanyNameType 

	/// <summary>
	/// Complex-type wrapper whose content is read and written as one text value through the unnamed
	/// member.
	/// </summary>
	public class CompanyNameType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CompanyNameType]);
			}
		}



		public CompanyNameType(XmlNode init) : base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}

		public string Value
		{
			get
			{
				MemberInfo mi__ = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi__);
			}
			set
			{
				MemberInfo mi__ = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi__, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Produces a fresh CompanyNameType for each enumerated node, as the other
				// Enumerator classes do.
				get { return new CompanyNameType((XmlNode)InnerCurrent); }
			}
		}
	}
#endregion // CompanyNameType 

#region CompanyNameType2 

	/// <summary>
	/// Simple-type counterpart of CompanyNameType, with no members or value accessors.
	/// </summary>
	public class CompanyNameType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CompanyNameType2]);
			}
		}



		public CompanyNameType2(XmlNode init) : base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
#endregion // CompanyNameType2 

#region AddressType 

	/// <summary>
	/// Complex-type wrapper whose content is exposed as one string through the unnamed member.
	/// </summary>
	public class AddressType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_AddressType]);
			}
		}



		public AddressType(XmlNode init) : base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}

		public string Value
		{
			get
			{
				MemberInfo mi__ = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi__);
			}
			set
			{
				MemberInfo mi__ = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				// Replaces the element's text content through the member info, with no length or
				// pattern check in this class.
				XmlTreeOperations.SetValue(Node, mi__, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new AddressType((XmlNode)InnerCurrent); }
			}
		}
	}
#endregion // AddressType 

#region AddressType2 

	/// <summary>
	/// Simple-type counterpart of AddressType, with type metadata only.
	/// </summary>
	public class AddressType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_AddressType2]);
			}
		}



		public AddressType2(XmlNode init) : base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
#endregion // AddressType2 

#region ISOCountryType 

	/// <summary>
	/// Complex-type wrapper that carries its content as plain text in Value, with no list of
	/// allowed values checked here.
	/// </summary>
	public class ISOCountryType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ISOCountryType]);
			}
		}



		public ISOCountryType(XmlNode init) : base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}

		public string Value
		{
			get
			{
				MemberInfo mi__ = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi__);
			}
			set
			{
				MemberInfo mi__ = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				// Stores the given string as it is, so any check that it is a valid country code
				// must happen elsewhere.
				XmlTreeOperations.SetValue(Node, mi__, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new ISOCountryType((XmlNode)InnerCurrent); }
			}
		}
	}
#endregion // ISOCountryType 

#region ISOCountryType2 

	/// <summary>
	/// Simple-type counterpart of ISOCountryType, offering StaticInfo and the inherited node access
	/// only.
	/// </summary>
	public class ISOCountryType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ISOCountryType2]);
			}
		}



		public ISOCountryType2(XmlNode init) : base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
#endregion // ISOCountryType2 

}
