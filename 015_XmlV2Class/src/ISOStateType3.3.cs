/*
 * Wraps one XML node and gives string access to its text through Value. Each accessor takes the
 * member description from the shared binder tables and passes it, with the wrapped Node, to the
 * tree operations. The nested Enumerator lets an enumerator of XmlNode items yield ISOStateType3
 * wrappers.
 */
using Altova.Xml;
using System.Collections.Generic;
using System.Xml;

namespace XmlV2Class.Sales_Invoice_Service_Item
{
	/// <summary>
	/// A complex type.
	/// </summary>
	public  class ISOStateType3 : TypeBase
	{
		/// <summary>
		/// Provides access to static meta information that describes the XML type content defined by the schema.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Builds a fresh ComplexType from this class's binder type entry on every read.
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_ISOStateType3]);
			}
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					// Each access to Current creates a new wrapper; a non-XmlNode item makes the
					// cast throw.
					return new ISOStateType3((XmlNode)InnerCurrent);
				}
			}
		}
		public ISOStateType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memInfo = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memInfo);
			}	
			set
			{
				// Writes through the same member description the getter reads, keeping both on one
				// text value.
				Altova.TypeInfo.MemberInfo memInfo = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memInfo, value);
			}
		}
	}
}
