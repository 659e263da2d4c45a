/*
 * Wraps an XML node as a simple-typed value, listing the values it can take in an enum and giving
 * schema metadata from the shared type table.
 */
namespace XmlV2Class.Sales_Invoice
{
	public class LogMessage : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eERROR,
			eOK,
			eUSER_PASSWORD_NOT_AUTHORIZED,
			eXML_NOT_VALID,

			/// <summary>
			/// Invalid is -1, which keeps it outside the 0-based range of the listed values.
			/// </summary>
			Invalid = -1,
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_LogMessage]);
			}
		}

		public LogMessage(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // LogMessage
}
