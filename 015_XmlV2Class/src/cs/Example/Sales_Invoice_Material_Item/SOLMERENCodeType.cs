/*
 * Exposes the single unnamed member of a wrapped XML node as a string, reading and writing through
 * XmlTreeOperations with metadata from the Sales_Invoice_Material_Item_TypeInfo binder tables; the
 * nested Enumerator wraps each node an inner enumerator yields.
 */
using Altova.Types;

namespace XmlV2Class.Sales_Invoice_Material_Item
{
	public class SOLMERENCodeType : Altova.Xml.TypeBase {
		private void instantiateMembers()
		{
		}

		public SOLMERENCodeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Each access builds a fresh ComplexType descriptor from the binder's type table
			// entry, hiding the base StaticInfo.
			get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_SOLMERENCodeType]); }
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
				// The member info is fetched from the binder on every get and set before
				// CastToString reads the member's value as text.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		
		internal new class Enumerator : EnumeratorBase, System.Collections.IEnumerator
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current 
			{
				get
				{
					// The cast to XmlNode throws InvalidCastException when the inner enumerator
					// yields any other object.
					return new SOLMERENCodeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
