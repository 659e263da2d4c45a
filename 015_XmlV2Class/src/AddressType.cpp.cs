/*
 * Wraps one XML node of the address schema type so its text content can be read and written as a
 * string. The StaticInfo descriptor and both Value accessors get their metadata by index from the
 * shared Sales_Order_Item_TypeInfo.binder tables. The nested Enumerator turns a sequence of raw
 * nodes into wrappers.
 */
namespace XmlV2Class.Sales_Order_Item {
	using global::System;
	using global::System.Xml;
	using global::System.Collections;
	using global::Altova.Types;
	using global::Altova.Xml;
	using global::Altova.TypeInfo;
	
	public class AddressType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType ( Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_AddressType]);
			}
		}	
		public AddressType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		public String Value
		{
			get {
				MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node,mi);
			}
			set {
				MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base (inner) {}
			
			public override object Current {
				get {
					// Each read of Current builds a new wrapper. An item that is not an XmlNode
					// makes the cast throw InvalidCastException.
					return new AddressType((XmlNode) InnerCurrent);
				}
			}
		}
	}
}
