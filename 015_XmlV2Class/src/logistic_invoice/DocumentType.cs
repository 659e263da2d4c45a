/*
 * Wraps an XML node that holds an enumerated simple value, and exposes its schema descriptor and
 * the list of accepted codes.
 */
using Altova.Types;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace XmlV2Class.Logistic_Invoice_Item
{
	/// <summary>
	/// Altova type DocumentType
	/// </summary>
	public class DocumentType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_DocumentType]); }
		}

		public DocumentType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Sixteen codes are numbered implicitly, from ePQU as 0 through eGALDARIO as 11 to eSER as
		/// 15. Invalid is fixed at -1, outside that range.
		/// </summary>
		public enum EnumValues
		{
			ePQU,
			eLPO,
			ePOR,
			ePRE,
			eMMI,
			ePIN,
			eTDO,
			eCRE,
			eYRE,
			eWRE,
			eLBI,
			eGALDARIO,
			eCOR,
			eSOR,
			eSEI,
			eSER,
			Invalid = -1
		}

	} // end of DocumentType
} // end of XmlV2Class.Logistic_Invoice_Item
