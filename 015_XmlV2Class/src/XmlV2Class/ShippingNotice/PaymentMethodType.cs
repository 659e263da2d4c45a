/*
 * Wraps an XML node whose value is one of eighteen listed entries, exposed through EnumValues;
 * StaticInfo gives the schema type's metadata.
 */
using System.Xml;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml;

namespace XmlV2Class.ShippingNotice
{
	// XML Schema complexType/element PaymentMethodType
	public class PaymentMethodType : Altova.Xml.TypeBase
	{
		#region Static interface
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( ShippingNotice_TypeInfo.binder.Types[ ShippingNotice_TypeInfo._altova_ti_altova_PaymentMethodType ] );
			}
		}
		
		#endregion

		
		public PaymentMethodType (System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		// XML Schema enumeration facets values and Java/.NET style enumeration properties
		public enum EnumValues
		{
			/// <summary>
			/// Names and numeric values differ: positions run 0 to 17 with no gaps, so e2 is 1 and
			/// e20 is 17.
			/// </summary>
			e0,
			e2,
			e4,
			e5,
			e6,
			e7,
			e8,
			e9,
			e10,
			e11,
			e12,
			e13,
			e14,
			e15,
			e16,
			e18,
			e19,
			e20,
			Invalid = -1
		}
	}
}
