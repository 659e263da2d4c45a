/*
 * Wraps an XML node carrying a simple value limited to two enum members, with Invalid at -1
 * outside their 0-based range; StaticInfo builds new metadata from the binder on each read.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
namespace XmlV2Class.Logistic_Invoice
{
	public class RelationType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
                eCLIENT = 0,
                eSUPPLIER = 1,
                Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_RelationType]);
			}
		}

		public RelationType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
