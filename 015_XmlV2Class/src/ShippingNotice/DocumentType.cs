/*
 * Wraps an XML node for a simple type with sixteen enum codes and reads its type metadata from the
 * shared binder.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.ShippingNotice
{
	public class DocumentType : Altova.Xml.TypeBase
	{
		public new enum EnumValues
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
			/// <summary>
			/// -1 lies outside ePQU through eSER, which number 0 to 15.
			/// </summary>
			Invalid = -1,
		}

		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_DocumentType]); }
		}

		public DocumentType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	}
}
