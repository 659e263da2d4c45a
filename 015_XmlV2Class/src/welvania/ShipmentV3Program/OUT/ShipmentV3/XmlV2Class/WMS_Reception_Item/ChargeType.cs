using Altova.Xml;

namespace XmlV2Class.WMS_Reception_Item
{
	public class ChargeType : TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_ChargeType]);
			}
		}
		public enum EnumValues
		{
			eAIR,  // AIR
			eBLK,  // BLK
			eBBK,  // BBK
			eLSE2,  // LSE
			eULD,  // ULD
			eLQD,  // LQD
			eMAI,  // MAI
			eOBC,  // OBC
			eUNA,  // UNA
			eOTH,  // OTH
			eCHA,  // CHA
			eFTL,  // FTL
			eLTL,  // LTL
			eFER,  // FER
			eCON,  // CON
			eCOM,  // COM
			eFCL,  // FCL
			eLCL,  // LCL
			eCLR,  // CLR
			eFCR,  // FCR

			Invalid = -1
		}

		public ChargeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
