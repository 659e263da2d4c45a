/*
 * Wraps one XML node whose text is one of two enumerated values, offering both the raw string and
 * an EnumValues mapping. The mapping ties enum numbers to facet positions in the member's data
 * type, so eOpen (0) uses facet 1 and eClosed (1) uses facet 2. SetXsiType marks the node with an
 * explicit schema type.
 */
namespace XmlV2Class.Yard_Reception_Item {
	public class OrderTypeType : Altova.Xml.TypeBase {
		#region Static StaticInfo property
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_OrderTypeType]);
			}
		}
		#endregion Static StaticInfo property
		
		
		public OrderTypeType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		#region Member instatiation
		private void instantiateMembers() {
		}
		#endregion Member instatiation
	

		#region Get/Set methods
		public EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				// The base class looks up the current text among the facets, given 1 and 2, which
				// match the facet offset and value count the setter uses.
				return (EnumValues)GetEnumerationIndex(memberInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo), 1, 2);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				// Only 0 and 1 pass this check; Invalid (-1) or any integer of 2 or more cast to
				// EnumValues throws IndexOutOfRangeException before the node is touched.
				if (value >= 0 && value < (EnumValues)2)
					Altova.Xml.XmlTreeOperations.SetValue( Node, memberInfo, memberInfo.DataType.facets[(int)value + 1].stringValue );
				else throw new System.IndexOutOfRangeException();
				
			}
		}
		/// <summary>
		/// Raw text access, with no check against the enumeration facets.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		#endregion Get/Set methods

		public void SetXsiType() {
			// Writes xsi:type in the XML Schema instance namespace with the name OrderType in the
			// empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "OrderType", "" ));
		}


		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					return new OrderTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		public enum EnumValues {
			eOpen	= 0,
			eClosed	= 1,
			Invalid = -1
		}
	}
}
