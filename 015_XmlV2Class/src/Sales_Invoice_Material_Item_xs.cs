/*
 * Wraps an XML node that holds a decimal: Value reads and writes it through one binder member
 * entry, SetXsiType marks the node as xs:decimal, and the nested enumerator turns raw nodes into
 * wrappers.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

using Altova.Xml;

namespace XmlV2Class.Sales_Invoice_Material_Item.xs
{
	#region decimalType class
	
	public class decimalType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_xs_altova_decimalType]);
			}
		}
		public decimalType(XmlNode init) : base(init)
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
				// The getter and setter fetch the same member entry, so reads and writes go
				// through the same binder slot.
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_xs_altova_decimalType_altova_unnamed];
				return XmlTreeOperations.CastToDecimal(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_xs_altova_decimalType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}		
        

        public void SetXsiType()
		{
			// The attribute sits in the XMLSchema-instance namespace, and its qualified-name value
			// pairs decimal with the XML Schema namespace.
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("decimal", "http://www.w3.org/2001/XMLSchema"));
		}
		
		
		
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current 
			{ 
				get
				{
					// Each read builds a fresh wrapper; a non-null item that isn't an XmlNode
					// throws InvalidCastException.
					return new decimalType((XmlNode)InnerCurrent); 
				}
			}
		}
		

	}
	#endregion
}
