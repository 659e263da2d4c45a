/*
 * Wraps an XML node carrying a simple value limited to three enum members numbered 0 to 2, plus
 * Invalid at -1; StaticInfo looks the type up in the shared binder and wraps it anew per read.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
namespace XmlV2Class.Logistic_Invoice
{
	public class ReleaseOrderType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
                ePurchase_Release = 0,
                eSales_Release = 1,
                eReshipment_Release = 2,
                Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ReleaseOrderType]);
			}
		}

		public ReleaseOrderType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
