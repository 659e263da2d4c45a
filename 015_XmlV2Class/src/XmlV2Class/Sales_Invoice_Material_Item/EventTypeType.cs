using System;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Sales_Invoice_Material_Item
{
	/// <summary>
	/// Element type for "EventType".
	/// The following schema fragment specifies the expected content contained within this class.
	///
	/// &lt;xs:element name="EventType" type="EventType" maxOccurs="unbounded"&gt;
	///   &lt;xs:annotation&gt;
	///     &lt;xs:documentation&gt;Event type
	/// </summary>
	public class EventTypeType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_EventTypeType]);
			}
		}

		#region Constructors and open/save methods
		public EventTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion Constructors and open/save methods

		#region Element accessor methods

		#region methods for member: _EventType
		public enum EnumValues
		{
			eDAILY,
			eWEEKLY,
			eMONTHLY,
			Invalid =-1
		}
		/// <summary>
		/// Gets or sets the 'EventType' facet value.
		/// List of enum facets:
		///    eDAILY
		///    eWEEKLY
		///    eMONTHLY
		/// </summary>
		public EventTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				return (EventTypeType.EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 3); 
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				if((int)value >= 0 && (int)value < 3)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else throw new IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Gets or sets the 'EventType' element.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion

		#endregion Element accessor methods


		/// <summary>
		/// Set xsi:type for this element.
		/// The xsi:type attribute instance is created in this instance. It must be specified because, in a parent context, there may be more than one choice for this element.
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("EventType", ""));
		}

		#region Enumerator type
		internal new class Enumerator : EnumeratorBase, System.Collections.IEnumerator
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current { get { return new EventTypeType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion Enumerator type
	}
	// end of root element "EventType"
} // end of namespace XmlV2Class.Sales_Invoice_Material_Item
