/*
 * Wraps an XML node carrying a simple value limited to the EnumValues members; StaticInfo returns
 * new SimpleType metadata, looked up in the shared binder's Types table, on every read.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
namespace XmlV2Class.Logistic_Invoice
{
	public class ReceptionCondition : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
                eGOOD = 0,
                eBAD = 1,
                Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ReceptionCondition]);
			}
		}

		public ReceptionCondition(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
