/*
 * Wraps an XML node of a simple type and offers only its schema metadata, not its value.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Purchase_Order
{
	// XmlSchemaSimpleType
	public class PUMQuantityType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a newly built SimpleType wrapper on each read.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Order.Purchase_Order_TypeInfo.binder.Types[XmlV2Class.Purchase_Order.Purchase_Order_TypeInfo._altova_ti_altova_PUMQuantityType2]);
			}
		}
	
		public PUMQuantityType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	
	} // PUMQuantityType2
} // XmlV2Class.Purchase_Order
