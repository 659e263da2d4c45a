/*
 * Wraps XML nodes in typed classes for the WMS_Reception_Item schema so callers can read and write
 * their text through properties instead of raw XmlNode calls. Each class finds its schema type and
 * member metadata by indexing WMS_Reception_Item_TypeInfo.binder with fixed constants, and its
 * accessors pass that metadata with the wrapped Node to Altova.Xml.XmlTreeOperations. The nested
 * Enumerator classes turn nodes yielded by an inner IEnumerator into the matching wrapper type.
 */
namespace XmlV2Class.WMS_Reception_Item
{
	using System;
	using System.Collections;
	using System.Xml;
	using Altova.Xml;

	#region OperationTypeType inner class
	public class OperationTypeType : Altova.Xml.TypeBase
	{
		#region Static members

		/// <summary>
		/// Builds a new ComplexType around the binder's type entry on every read, so two reads
		/// return distinct objects.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_OperationTypeType]);
			}
		}
		#endregion // Static members

		#region Construction

		/// <summary>
		/// The wrapper keeps the given node as Node, and every accessor reads or writes that node.
		/// </summary>
		public OperationTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		#endregion // Construction


		// Accessor methods for EnumerationValue

		public OperationTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
				
				// The member's string value is turned into an enum index. The arguments 1 and 2
				// match the setter's facet offset of one and its count of two valid values.
				return (OperationTypeType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(member, Altova.Xml.XmlTreeOperations.CastToString(Node, member), 1, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
				
				// Only eI (0) and eE (1) pass, so Invalid (-1) or any cast integer outside that
				// range throws instead of writing. The facet list is read one slot ahead of the
				// enum index, so eE writes facets[2].stringValue.
				if (value >= 0 && (int) value < 2)
					Altova.Xml.XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int) value + 1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Exposes the same member as EnumerationValue as a plain string, so this value may fall
		/// outside the two enumeration cases.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
				// Unlike the EnumerationValue setter, this does no range check of its own before
				// writing.
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}

		public void SetXsiType()
		{
			// Sets xsi:type in the XML Schema instance namespace to the unqualified name
			// OperationType, marking the element with this schema type explicitly.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "OperationType", "" ) );
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				// Creates a new wrapper on each read of Current, so repeated reads give different
				// objects over the same node.
				get { return new OperationTypeType((XmlNode) InnerCurrent); }
			}
		}
		public enum EnumValues
		{
			eI,
			eE,
			/// <summary>
			/// The getter returns Invalid when the stored text matches neither case, and the setter
			/// rejects it.
			/// </summary>
			Invalid = -1
		}
	}
	#endregion

	#region ShipmentDataType inner class
	public class ShipmentDataType : Altova.Xml.TypeBase
	{
		#region Static members

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_ShipmentDataType]);
			}
		}
		#endregion // Static members

		#region Construction

		public ShipmentDataType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		#endregion // Construction


		// Accessor methods for Value


		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_ShipmentDataType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_ShipmentDataType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get { return new ShipmentDataType((XmlNode) InnerCurrent); }
			}
		}
	}
	#endregion

	#region ShipmentDataType2 inner class
	public class ShipmentDataType2 : Altova.Xml.TypeBase
	{
		#region Static members

		/// <summary>
		/// These two types return SimpleType metadata, not ComplexType, and expose no value
		/// accessors, only the constructor and StaticInfo.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_ShipmentDataType2]);
			}
		}
		#endregion // Static members

		#region Construction

		public ShipmentDataType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		#endregion // Construction


	}
	#endregion

	#region EquipmentNumberType inner class
	/// <summary>
	/// Mirrors ShipmentDataType2. Read or write its node content through the base class or the
	/// wrapped node.
	/// </summary>
	public class EquipmentNumberType : Altova.Xml.TypeBase
	{
		#region Static members

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_EquipmentNumberType]);
			}
		}
		#endregion // Static members

		#region Construction

		public EquipmentNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		#endregion // Construction

	}
	#endregion
}
