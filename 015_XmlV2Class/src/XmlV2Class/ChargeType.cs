/*
 * Wraps an XML node holding a ChargeType simple-type value and looks up its schema type entry in
 * Location_TypeInfo.binder.
 */
using System.Xml;
using Altova.Xml;
using SchemaTypes = Altova.Xml.Meta;
namespace XmlV2Class.Location
{
	public class ChargeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Location_TypeInfo.binder.Types[Location_TypeInfo._altova_ti_altova_ChargeType]);
			}
		}

		public ChargeType(System.Xml.XmlNode init)
			:base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues {
			/// <summary>
			/// Numbered from 0 in declaration order, eAIR 0 through eFCR 19, with Invalid held
			/// apart at -1.
			/// </summary>
			eAIR,
			eBLK,
			eBBK,
			eLSE2,
			eULD,
			eLQD,
			eMAI,
			eOBC,
			eUNA,
			eOTH,
			eCHA,
			eFTL,
			eLTL,
			eFER,
			eCON,
			eCOM,
			eFCL,
			eLCL,
			eCLR,
			eFCR,
			
			Invalid = -1
		};
	}
}
