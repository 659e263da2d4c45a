/*
 * Wraps an XML node for a simple type with twenty enum codes and reads its type metadata from the
 * shared binder.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.ShippingNotice
{
	public class ChargeType : Altova.Xml.TypeBase
	{
		public new enum EnumValues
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
			/// -1 lies outside eAIR through eFCR, which number 0 to 19.
			/// </summary>
			Invalid = -1,
		}

		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_ChargeType]); }
		}

		public ChargeType(System.Xml.XmlNode init) : base(init)
		{
			// Its body is empty, so building an instance only runs the base constructor.
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	}
}
