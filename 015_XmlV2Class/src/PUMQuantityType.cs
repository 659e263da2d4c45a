/*
 * Wraps an XML node holding a decimal and exposes it through Value, which fetches its member entry
 * from Purchase_Order_TypeInfo.binder on each get and set. The nested Enumerator yields a
 * PUMQuantityType for each node of a walk.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using System.Collections;
using Altova.Types;

namespace XmlV2Class.Purchase_Order
{
	// XmlSchemaComplexType: PUMQuantityType
	public class PUMQuantityType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each read returns a new ComplexType wrapper around this type's entry in the binder's
		/// Types table.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Order.Purchase_Order_TypeInfo.binder.Types[XmlV2Class.Purchase_Order.Purchase_Order_TypeInfo._altova_ti_altova_PUMQuantityType]);
			}
		}
	
		public PUMQuantityType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	
		//                                     <xsd:extension base="xsd:decimal">
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo value_meminfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
				return XmlTreeOperations.CastToDecimal(Node, value_meminfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo value_meminfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, value_meminfo, value);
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
					// Requires the inner item to be an XmlNode, and makes a fresh wrapper on every
					// read.
					return new PUMQuantityType((XmlNode) InnerCurrent);
				}
			}
		}
	} // PUMQuantityType
} // XmlV2Class.Purchase_Order
