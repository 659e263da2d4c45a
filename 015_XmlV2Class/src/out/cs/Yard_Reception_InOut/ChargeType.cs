/*
 * Binds an XML node to a schema simple type whose metadata StaticInfo fetches afresh from the
 * shared binder's type table on each read.
 */
using Altova.Xml;
using System.CodeDom.Compiler;

namespace XmlV2Class.Yard_Reception_InOut
{
	public class ChargeType : Altova.Xml.TypeBase {

		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_ChargeType]);}
		}

		#region Constructors and Destructors
			public ChargeType(System.Xml.XmlNode init) : base(init) {
				instantiateMembers();
				
			}

		#endregion //Constructors and Destructors

		private void instantiateMembers() {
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
			/// Listed members number from 0 in order (eAIR 0 to eFCR 19), so -1 lies outside them.
			/// </summary>
			Invalid = -1
		}
	}
}
