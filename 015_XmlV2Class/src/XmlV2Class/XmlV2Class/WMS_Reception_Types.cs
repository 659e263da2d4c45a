/*
 * Wraps XML nodes of the WMS_Reception schema in typed classes whose properties read and write
 * node text through the shared WMS_Reception_TypeInfo.binder tables. Each class is built over an
 * existing XmlNode, and each accessor looks up its member info in binder.Members by a fixed index,
 * then calls XmlTreeOperations to read or write the text. The two enumerated types map enum
 * numbers to positions in the member's facet list, so enum order and facet order must agree. The
 * nested Enumerator classes turn a sequence of raw nodes into wrapper objects, while the classes
 * with only StaticInfo and a constructor add no accessors.
 */
using System;
using System.Collections.Generic;
using Altova.Types;

namespace XmlV2Class.WMS_Reception
{
	#region ServiceClassificationType Class

	public class ServiceClassificationType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType from the binder's type table on every read, and hides the base
		/// StaticInfo through new.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_ServiceClassificationType]);
			}
		}

		/// <summary>
		/// Wraps the given node rather than copying its text, so every property reads and writes
		/// that node directly.
		/// </summary>
		public ServiceClassificationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		/// <summary>
		/// Has nothing to set up because this type declares no child elements or attributes.
		/// </summary>
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// The numbers 0 to 2 are positions in the member's facet list, and Invalid is -1, outside
		/// that range.
		/// </summary>
		public enum EnumValues 
		{ 
		eTAXES = 0, 
		eFEES = 1, 
		eOTHER = 2, 
		Invalid = -1
		}

		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				// Passes the range 0 to 3, which matches the three named members, and casts the
				// returned index straight to EnumValues. Reordering the enum without reordering
				// the facets would therefore change which value a text maps to.
				return (ServiceClassificationType.EnumValues)GetEnumerationIndex(member, Altova.Xml.XmlTreeOperations.CastToString(Node, member), 0, 3);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				// Rejects Invalid and any other cast number outside 0 to 2 before the facet
				// lookup. For example, eFEES (1) passes and writes facets[1].stringValue, which is
				// the schema text and not the enum name.
				if ((int)value >= 0 && (int)value < 3)
					Altova.Xml.XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// Reads and writes the raw text with no check against the enumeration, so any string can
		/// be stored here even though EnumerationValue would reject it.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}
        public void SetXsiType()
        {
            // Marks the element with xsi:type in the XML Schema instance namespace, naming
            // ServiceClassification with an empty namespace, so readers can tell which type the
            // element holds.
            Altova.Xml.XmlTreeOperations.SetAttribute(Node, 
                "xsi:type", 
                "http://www.w3.org/2001/XMLSchema-instance",
                new System.Xml.XmlQualifiedName("ServiceClassification", ""));
        }
		internal new class Enumerator : EnumeratorBase, global::System.Collections.IEnumerator
		{
			public Enumerator(global::System.Collections.IEnumerator inner) : base (inner) { }
			public override object Current 
			{
				get 
				{ 
					// Creates a new wrapper on each read of Current, so two reads give distinct
					// objects over the same node. An item that is not an XmlNode makes the cast
					// throw InvalidCastException.
					return new ServiceClassificationType((System.Xml.XmlNode)InnerCurrent); 
				}
			}
		}
	}
	#endregion



	#region WayBillNumberType Class

	public class WayBillNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Uses SimpleType rather than ComplexType because this type carries only a text
				// value and has no members.
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_WayBillNumberType]);
			}
		}

		public WayBillNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
	#endregion



	#region OperationTypeType Class

	public class OperationTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// A new ComplexType is built from the binder entry on each access, so callers
				// should not rely on getting the same object twice.
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_OperationTypeType]);
			}
		}

		public OperationTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		public enum EnumValues 
		{ 
		eI = 0, 
		eE = 1, 
		eVN = 2, 
		eCN = 3, 
		eCU = 4, 
		Invalid = -1
		}

		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
				// Passes the range 0 to 5 for the five named members; the result is cast to
				// EnumValues without further checks.
				return (OperationTypeType.EnumValues)GetEnumerationIndex(member, Altova.Xml.XmlTreeOperations.CastToString(Node, member), 0, 5);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
				// For example, eCU (4) passes and writes facets[4].stringValue, while Invalid (-1)
				// or a cast 5 throws IndexOutOfRangeException.
				if ((int)value >= 0 && (int)value < 5)
					Altova.Xml.XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// Bypasses the enumeration range check, so it is the only way to store text outside the
		/// five facet values.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}
        public void SetXsiType()
        {
            // Writes the qualified name OperationType with an empty namespace as the xsi:type
            // value in the XML Schema instance namespace.
            Altova.Xml.XmlTreeOperations.SetAttribute(Node, 
                "xsi:type", 
                "http://www.w3.org/2001/XMLSchema-instance",
                new System.Xml.XmlQualifiedName("OperationType", ""));
        }
		internal new class Enumerator : EnumeratorBase, global::System.Collections.IEnumerator
		{
			public Enumerator(global::System.Collections.IEnumerator inner) : base (inner) { }
			public override object Current 
			{
				get 
				{ 
					// Wraps each current node afresh as an OperationTypeType.
					return new OperationTypeType((System.Xml.XmlNode)InnerCurrent); 
				}
			}
		}
	}
	#endregion



	#region ShipmentDataType Class

	public class ShipmentDataType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_ShipmentDataType]);
			}
		}

		public ShipmentDataType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Exposes the node's text through its unnamed member, with no enumeration behind it, so
		/// any string is accepted.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_ShipmentDataType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_ShipmentDataType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		internal new class Enumerator : EnumeratorBase, global::System.Collections.IEnumerator
		{
			public Enumerator(global::System.Collections.IEnumerator inner) : base (inner) { }
			public override object Current 
			{
				get 
				{ 
					// Wraps each current node afresh as a ShipmentDataType.
					return new ShipmentDataType((System.Xml.XmlNode)InnerCurrent); 
				}
			}
		}
	}
	#endregion



	#region ShipmentDataType2 Class

	public class ShipmentDataType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Reads the binder entry for ShipmentDataType2, a simple type that is separate
				// from ShipmentDataType.
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_ShipmentDataType2]);
			}
		}

		public ShipmentDataType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
	#endregion



	#region BLMasterType Class

	public class BLMasterType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_BLMasterType]);
			}
		}

		public BLMasterType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Reads and writes the node's text through the unnamed member of BLMasterType.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_BLMasterType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_BLMasterType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		internal new class Enumerator : EnumeratorBase, global::System.Collections.IEnumerator
		{
			public Enumerator(global::System.Collections.IEnumerator inner) : base (inner) { }
			public override object Current 
			{
				get 
				{ 
					// Wraps each current node afresh as a BLMasterType.
					return new BLMasterType((System.Xml.XmlNode)InnerCurrent); 
				}
			}
		}
	}
	#endregion



	#region BLMasterType2 Class

	public class BLMasterType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Reads the binder entry for BLMasterType2, a simple type that is separate from
				// BLMasterType.
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_BLMasterType2]);
			}
		}

		public BLMasterType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
	#endregion



	#region EquipmentNumberType Class

	public class EquipmentNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Builds a SimpleType from the binder entry for EquipmentNumberType on each read.
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_EquipmentNumberType]);
			}
		}

		/// <summary>
		/// Takes the node as given. This class has no Value property, so its text is reached only
		/// through the base type.
		/// </summary>
		public EquipmentNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
	#endregion

}
