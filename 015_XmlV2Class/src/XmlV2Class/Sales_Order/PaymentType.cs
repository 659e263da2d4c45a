/*
 * Wraps an XML node for a payment simple type with two allowed values and exposes its schema
 * metadata.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Sales_Order
{
	public class PaymentType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eP = 0,
			eC = 1,
			Invalid = -1
		};

		public static new Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get  
			{ 
				// Each read builds a new SimpleType wrapper over the binder's type entry.
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_PaymentType]); 
			}
		}



		public PaymentType(System.Xml.XmlNode init) : base(init) 
		{                           
			instantiateMembers();
		}

		void instantiateMembers()
		{   
		}
	};
}
