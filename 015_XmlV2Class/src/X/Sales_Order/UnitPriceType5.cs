/*
 * Wraps an XML node as a schema type whose content is a decimal. StaticInfo describes the type
 * from Sales_Order_TypeInfo.binder, Value converts the node content through one member entry, and
 * Enumerator turns a sequence of nodes into wrappers.
 */
using System.Collections;
using Altova.Xml;

namespace XmlV2Class.Sales_Order
{
	/// <summary>
	/// Represents type "UnitPriceType5".
	/// </summary>
	public class UnitPriceType5 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_UnitPriceType5]);
			}
		}

		public UnitPriceType5(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		public decimal Value
		{
			get
			{
				// The getter and setter look up the same member entry, so a decimal written here
				// is the content the getter converts back.
				Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_UnitPriceType5_altova_unnamed];
				return XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_UnitPriceType5_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}



		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Each read of Current builds a new wrapper; a non-XmlNode item fails the cast
				// with InvalidCastException.
				get	{ return new UnitPriceType5((System.Xml.XmlNode) InnerCurrent); }
			}
		}	
	}
}
