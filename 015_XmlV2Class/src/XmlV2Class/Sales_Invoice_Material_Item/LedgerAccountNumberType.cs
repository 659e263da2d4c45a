/*
 * Reads and writes the text of one XML node as a string, and both accessors look up the same
 * member entry in the shared binder tables of Sales_Invoice_Material_Item_TypeInfo each time. The
 * nested Enumerator turns a plain node sequence into instances of this class.
 */
namespace XmlV2Class.Sales_Invoice_Material_Item
{
	using System;
	using System.Collections;
	using System.Xml;
	using Altova.Xml;
	
	public class LedgerAccountNumberType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_LedgerAccountNumberType]);
			}
		}
	
		public LedgerAccountNumberType(System.Xml.XmlNode init) : base(init)
		{
			// The empty instantiateMembers leaves the node stored by the base as the only
			// per-instance state.
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	
	
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override System.Object Current
			{
				get
				{
					// Current builds a fresh wrapper on each read.
					return new LedgerAccountNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
