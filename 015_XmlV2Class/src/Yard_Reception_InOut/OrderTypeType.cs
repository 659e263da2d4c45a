/*
 * Wraps one XML node whose text is restricted to two enumerated values. EnumerationValue maps
 * between the node's text and EnumValues through the facet list on the member's data type. Value
 * reads and writes the raw string, and SetXsiType marks the element's type explicitly. The nested
 * Enumerator wraps each node of a sequence.
 */
using System;
using System.Xml;
using System.Collections;
using Altova;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Yard_Reception_InOut
{
	public class OrderTypeType : Altova.Xml.TypeBase
	{
		#region Static Variables
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_OrderTypeType]); }
		}
		#endregion // Static Variables

		#region Construction
		public OrderTypeType(XmlNode init)
			: base(init)
		{
			
			instantiateMembers();
		}
		#endregion // Construction

		private void instantiateMembers()
		{
		}

		#region EnumValues
		/// <summary>
		/// eOpen is 0 and eClosed is 1, and the setter maps these to facets 1 and 2; Invalid is -1,
		/// outside the range the setter accepts.
		/// </summary>
		public enum EnumValues
		{			eOpen,
			eClosed,
			Invalid = -1
		}
		#endregion // EnumValues

		#region Value accessor
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo member_info = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				// Passes the node's text to GetEnumerationIndex along with 1 and 2, then casts the
				// returned index straight to EnumValues.
				return (EnumValues)GetEnumerationIndex(member_info, XmlTreeOperations.CastToString(Node, member_info), 1, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member_info = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				// Only 0 and 1 pass, and the facet index is the enum value plus one: eOpen writes
				// facets[1] and eClosed writes facets[2]. Invalid or any other cast integer throws
				// IndexOutOfRangeException before the node is touched.
				if ((int)value >= 0 && (int)value < 2)
					XmlTreeOperations.SetValue(Node, member_info, member_info.DataType.facets[(int)value+1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo member_info = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, member_info);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member_info = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				// Unlike EnumerationValue, this setter passes the string on without checking it
				// against the two facets.
				XmlTreeOperations.SetValue(Node, member_info, value);
			}
		}
		#endregion // Value accessor

		#region XsiType setters
		public void SetXsiType() {
			// Writes xsi:type in the XML Schema instance namespace with the qualified name
			// OrderType and an empty namespace.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OrderType", ""));
		}
		#endregion // XsiType setters

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				// Creates a new wrapper on each read of Current; an item that is not an XmlNode
				// throws InvalidCastException.
				get { return new OrderTypeType((XmlNode) InnerCurrent); }
			}
		}
	} // OrderTypeType
} // Yard_Reception_InOut
