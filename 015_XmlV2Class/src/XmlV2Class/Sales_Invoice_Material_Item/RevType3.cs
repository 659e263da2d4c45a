/*
 * Exposes one XML node's content as a string via Value, describes its complex schema type via
 * StaticInfo, and provides a nested Enumerator that turns each node of an inner enumeration into a
 * new wrapper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace XmlV2Class.Sales_Invoice_Material_Item
{
	public class RevType3 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo		{
			get			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_RevType3]);
			}
		}
		public RevType3(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		// Accessors for content and text data
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_RevType3_altova_unnamed];
				// Reading and writing both use the member entry at the same binder index, so Value
				// round-trips through one member.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_RevType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) 
			{
			}
									
			public override object Current
			{
				get 
				{
					// Builds a new wrapper on each Current read around the same underlying node.
					return new RevType3((XmlNode) InnerCurrent);
				}
			}
		}
}
}
