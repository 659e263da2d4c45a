/*
 * Two enumerated simple types each wrap an existing XmlNode through the base class. Each exposes
 * an EnumValues enum and a StaticInfo property that reads its metadata entry from the shared
 * binder's type table.
 */
namespace XmlV2Class.Purchase_Invoice
{
	// LogMessage simple type
	public class LogMessage : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Unnumbered members count from zero, so eERROR is 0 and eXML_NOT_VALID is 3; Invalid is
		/// pinned to -1, outside that run.
		/// </summary>
		public enum EnumValues
		{
			eERROR,
			eOK,
			eUSER_PASSWORD_NOT_AUTHORIZED,
			eXML_NOT_VALID,
			Invalid = -1
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Each read builds a new SimpleType around the binder entry rather than caching one.
			get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_LogMessage]); }
		}

		// Create a <see cref="XmlV2Class.Purchase_Invoice.LogMessage"/> instance from an existing XmlNode
		public LogMessage(System.Xml.XmlNode init) : base (init)
		{
			// instantiateMembers is empty, so construction only stores the node through the base
			// constructor.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


	}

	// MeasureType simple type
	public class MeasureType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Implicit numbering runs from eDISTANCE at 0 to eCHARTER at 9.
		/// </summary>
		public enum EnumValues
		{
			eDISTANCE,
			eWEIGHT,
			eVOLUME,
			eOTHERS,
			eLENGTH,
			eTIME,
			eCAPACITY,
			eSURFACE,
			eFULL_EQUIPMENT,
			eCHARTER,
			Invalid = -1
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_MeasureType]); }
		}

		// Create a <see cref="XmlV2Class.Purchase_Invoice.MeasureType"/> instance from an existing XmlNode
		public MeasureType(System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


	}
}
