/*
 * Wraps an XML node for the PaymentMethodType simple type and lists its eighteen allowed codes in
 * EnumValues, plus Invalid = -1.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova;
using Altova.Xml;

namespace XmlV2Class.BillOfMaterialsActual
{
	public class PaymentMethodType : Altova.Xml.TypeBase
	{
		public enum EnumValues // enumeration values
		{
			/// <summary>
			/// Numeric values count from 0 in declaration order, so they differ from the digits in
			/// the names: e2 is 1, e10 is 8 and e20 is 17.
			/// </summary>
			e0, // "0"
			e2, // "2"
			e4, // "4"
			e5, // "5"
			e6, // "6"
			e7, // "7"
			e8, // "8"
			e9, // "9"
			e10, // "10"
			e11, // "11"
			e12, // "12"
			e13, // "13"
			e14, // "14"
			e15, // "15"
			e16, // "16"
			e18, // "18"
			e19, // "19"
			e20, // "20"
			Invalid = -1
		}
	
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new	Altova.Xml.Meta.SimpleType(BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_PaymentMethodType]);
			}
		}
	
		public PaymentMethodType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	}
}
