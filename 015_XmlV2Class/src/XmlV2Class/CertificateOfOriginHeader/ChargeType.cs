using System;
using System.Xml;
using Altova.Types;

namespace XmlV2Class.CertificateOfOriginHeader
{
	/// <summary>
	/// Information about the ChargeType element's type.
	/// </summary>
	public class ChargeType : Altova.Xml.TypeBase
	{
		#region Base support
		/// <summary>
		/// ChargeType Type Info
		/// </summary>
		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ChargeType]);
			}
		}

		public ChargeType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		public enum EnumValues {
			/// labeled as AIR in the schema
			eAIR = 0,
			/// labeled as BLK in the schema
			eBLK = 1,
			/// labeled as BBK in the schema
			eBBK = 2,
			eLSE2 = 3,
			/// labeled as ULD in the schema
			eULD = 4,
			/// labeled as LQD in the schema
			eLQD = 5,
			/// labeled as MAI in the schema
			eMAI = 6,
			/// labeled as OBC in the schema
			eOBC = 7,
			/// labeled as UNA in the schema
			eUNA = 8,
			/// labeled as OTH in the schema
			eOTH = 9,
			/// labeled as CHA in the schema
			eCHA = 10,
			/// labeled as FTL in the schema
			eFTL = 11,
			/// labeled as LTL in the schema
			eLTL = 12,
			/// labeled as FER in the schema
			eFER = 13,
			/// labeled as CON in the schema
			eCON = 14,
			/// labeled as COM in the schema
			eCOM = 15,
			/// labeled as FCL in the schema
			eFCL = 16,
			/// labeled as LCL in the schema
			eLCL = 17,
			/// labeled as CLR in the schema
			eCLR = 18,
			/// labeled as FCR in the schema
			eFCR = 19,
			/// invalid, undefined, or not set value
			Invalid = -1
		}


		#endregion // Base support	
	}

}
