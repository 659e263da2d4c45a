/*
 * Wraps XML nodes holding two enumerated simple types, a log message status and a measure
 * category, each exposing its schema metadata through StaticInfo. Constructors hand the node to
 * the base wrapper and then call instantiateMembers, which does nothing here.
 */
namespace XmlV2Class.Sales_Invoice_Service_Item
{
	#pragma warning disable 1591		// Ignore missing XML comments

	public class LogMessage : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Builds a new SimpleType on every get from the shared binder's Types table,
				// indexed by this type's constant.
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_LogMessage]);
			}
		}

		public LogMessage(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues : int
		{
			eERROR = 0,
			eOK = 1,
			eUSER_PASSWORD_NOT_AUTHORIZED = 2,
			eXML_NOT_VALID = 3,

			/// <summary>
			/// Invalid is -1, which lies outside the zero-based range of the listed values.
			/// </summary>
			Invalid = -1
		};
	}

	public class MeasureType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_MeasureType]);
			}
		}

		public MeasureType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues : int
		{
			eDISTANCE = 0,
			eWEIGHT = 1,
			eVOLUME = 2,
			eOTHERS = 3,
			eLENGTH = 4,
			eTIME = 5,
			eCAPACITY = 6,
			eSURFACE = 7,
			eFULL_EQUIPMENT = 8,
			eCHARTER = 9,

			Invalid = -1
		};
	}

	#pragma warning restore 1591
}
