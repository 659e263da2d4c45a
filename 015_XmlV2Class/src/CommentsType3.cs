/*
 * Wraps an XML node holding text and exposes it through Value, which fetches its member entry from
 * Purchase_Order_TypeInfo.binder on every get and set. The nested Enumerator turns a walk over
 * nodes into CommentsType3 objects.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using System.Collections;
using Altova.Types;

namespace XmlV2Class.Purchase_Order
{
	// XmlSchemaComplexType: CommentsType
	public class CommentsType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a new ComplexType wrapper on each read around this type's entry in the binder's
		/// Types table.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Order.Purchase_Order_TypeInfo.binder.Types[XmlV2Class.Purchase_Order.Purchase_Order_TypeInfo._altova_ti_altova_CommentsType3]);
			}
		}
	
		public CommentsType3(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	
		//                                     <xsd:extension base="xsd:string">
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo value_meminfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, value_meminfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo value_meminfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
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
					// The cast requires the inner item to be an XmlNode, and each read builds a
					// new wrapper.
					return new CommentsType3((XmlNode) InnerCurrent);
				}
			}
		}
	} // CommentsType3
} // XmlV2Class.Purchase_Order
