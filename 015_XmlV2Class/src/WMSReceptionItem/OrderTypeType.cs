namespace XmlV2Class.WMS_Reception_Item
{
	/// <summary>
	/// Schema global complex type 'OrderTypeType' representation class.
	/// </summary>
	public class OrderTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType (WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_OrderTypeType]); } }

		/// <summary>
		/// Creates a wrapper class instance around an existing 'OrderTypeType' node. This can be used, amongst other things, to access child nodes.
		/// </summary>
		public OrderTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// initialize optional members
		/// </summary>
		private void instantiateMembers()
		{

		}

		/// <summary>
		/// Get enumeration value. For a list of possible return values, see <see cref="EnumValues" /> enumeration.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				return (EnumValues)GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 1, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				if ((int)value >= 0 && (int)value < 2)				
          			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value+1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Gets or sets the text content of the node.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			
			set
			{
				Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
            	Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new OrderTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Enumeration basic values
		/// </summary>
		public enum EnumValues
		{
			eOpen,
			eClosed,
			Invalid = -1
		}

		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OrderType", ""));
		}

	}
}
