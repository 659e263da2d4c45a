/*
 * Wraps an XmlNode whose text content is one of 16 document codes. It exposes the text in two
 * ways: as the raw string (Value) and as a position in the EnumValues list (EnumerationValue).
 * Both go through the same unnamed member from the binder. The enum's order must match the order
 * of the enumeration facets on that member's data type, because the code maps between the two by
 * index.
 */
#pragma warning disable 1591

namespace XmlV2Class.InventoryAdjustment
{

	// XmlSpyConsole.EXE.8
	using System;
	using System.Xml;

	/// <summary>
	/// Provides strongly typed access to an element of type 'DocumentTypeType'.
	/// <xs:complexType name="DocumentTypeType">
	///   <xs:simpleContent>
	///     <xs:restriction base="xs:string">
	///       <xs:enumeration value="PQU"/>
	///       <xs:enumeration value="LPO"/>
	///       <xs:enumeration value="POR"/>
	///       <xs:enumeration value="PRE"/>
	///       <xs:enumeration value="MMI"/>
	///       <xs:enumeration value="PIN"/>
	///       <xs:enumeration value="TDO"/>
	///       <xs:enumeration value="CRE"/>
	///       <xs:enumeration value="YRE"/>
	///       <xs:enumeration value="WRE"/>
	///       <xs:enumeration value="LBI"/>
	///       <xs:enumeration value="GALDARIO"/>
	///       <xs:enumeration value="COR"/>
	///       <xs:enumeration value="SOR"/>
	///       <xs:enumeration value="SEI"/>
	///       <xs:enumeration value="SER"/>
	///     </xs:restriction>
	///   </xs:simpleContent>
	/// </xs:complexType>
	/// </summary>
	public class DocumentTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new metadata wrapper on each access, hiding TypeBase's static member.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_DocumentTypeType]);
			}
		}

		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the DocumentTypeType class.
		/// </summary>
		public DocumentTypeType(System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}

		#endregion // Constructors and Destructors

		/// <summary>
		/// Has nothing to build, because the type has simple content and no attributes or child
		/// elements.
		/// </summary>
		private void instantiateMembers()
		{
		}

		#region Enumeration
		/// <summary>
		/// Declaration order sets the values 0 to 15 and must follow the schema's facet order; for
		/// example, eLPO is 1 because LPO is the second code.
		/// </summary>
		public enum EnumValues
		{
			ePQU,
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
			/// <summary>
			/// A -1 result from the lookup casts to this named member instead of to an unnamed
			/// number.
			/// </summary>
			Invalid = -1,
		};

		public DocumentTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// Passes the node's text to GetEnumerationIndex with offset 1 and count 16, which
				// match the facets[value + 1] mapping used by the setter.
				return (DocumentTypeType.EnumValues) GetEnumerationIndex(member, Altova.Xml.XmlTreeOperations.CastToString(Node, member), 1, 16);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// Accepts only 0 to 15 and writes facets[value + 1], so the codes are read from
				// facets[1] to facets[16]; eLPO (1) writes facets[2]. Invalid (-1) or any cast
				// value of 16 or more throws IndexOutOfRangeException.
				if ((int) value >= 0 && (int) value < 16)
				    Altova.Xml.XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int) value + 1].stringValue);
				else
				    throw new IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Reads and writes the raw text. This code does not check it against the 16 codes, unlike
		/// the EnumerationValue setter.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		#endregion // Enumeration

		/// <summary>
		/// Marks the node with an xsi:type attribute in the XML Schema instance namespace, naming
		/// DocumentType with an empty namespace.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("DocumentType", ""));
		}

		#region Classes to support typed element access

		/// <summary>
		/// Each read of Current wraps the inner XmlNode in a new DocumentTypeType.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}

			public override object Current
			{
				get
				{
					return new DocumentTypeType((XmlNode) InnerCurrent);
				}
			}
		}

		#endregion // Classes to support typed element access
	}

}
#pragma warning restore 1591
