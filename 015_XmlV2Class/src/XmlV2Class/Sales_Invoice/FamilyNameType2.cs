/*
 * Wraps an XmlNode with no value members. StaticInfo builds a new SimpleType from the binder's
 * type table each time it is read.
 */
using System.Xml;

namespace XmlV2Class.Sales_Invoice
{
	public class FamilyNameType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(
					Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_FamilyNameType2]
				);
			}
		}

		public FamilyNameType2(XmlNode init) : base(init) {
			// hook to instantiate members
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

	}
}
