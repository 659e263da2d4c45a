/*
 * Wraps an XmlNode as a simple type with metadata from the shared binder table and no member
 * accessors, and names twenty choices.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace XmlV2Class.Entity
{
	public class ChargeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_ChargeType]);
			}
		}

		public ChargeType(XmlNode init) : base(init)
		{
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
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
			/// <summary>
			/// Lies outside the valid range, since C# numbers eAIR as 0 through eFCR as 19.
			/// </summary>
			Invalid = -1
		}
	}
}
