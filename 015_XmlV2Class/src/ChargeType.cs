/*
 * Wraps an XML node holding a ChargeType code. StaticInfo builds a new SimpleType on each get from
 * this type's entry in Service_TypeInfo.binder.Types.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;



namespace XmlV2Class.Service
{
	///<summary>Info for type ChargeType.</summary>
	public class ChargeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_ChargeType]);}
		}
		
		/// <summary>
		/// Codes number up from zero in declaration order, so eAIR is 0 and eBBK is 2, while
		/// Invalid is fixed at -1.
		/// </summary>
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
			Invalid = -1,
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
