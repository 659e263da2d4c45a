/*
 * Wraps an XML node for the RegimenType simple type and lists its ten three-letter codes in
 * EnumValues, numbered 0 to 9 in declaration order, with Invalid = -1.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova;
using Altova.Xml;

namespace XmlV2Class.BillOfMaterialsActual
{
	public class RegimenType : Altova.Xml.TypeBase
	{
		public enum EnumValues // enumeration values
		{
			eIMD, // "IMD"
			eEXD, // "EXD"
			eITR, // "ITR"
			eITE, // "ITE"
			eETR, // "ETR"
			eETE, // "ETE"
			eDFI, // "DFI"
			eRFE, // "RFE"
			eTRA, // "TRA"
			eRFS, // "RFS"
			Invalid = -1
		}
	
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Each read returns a new SimpleType around the binder's RegimenType entry, so
				// cache it if it is read often.
				return new	Altova.Xml.Meta.SimpleType(BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_RegimenType]);
			}
		}
	
		public RegimenType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	}
}
