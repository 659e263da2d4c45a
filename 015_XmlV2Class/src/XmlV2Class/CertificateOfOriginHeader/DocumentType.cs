using System;
using System.Xml;
using Altova.Types;

namespace XmlV2Class.CertificateOfOriginHeader
{
	/// <summary>
	/// Information about the DocumentType element's type.
	/// </summary>
	public class DocumentType : Altova.Xml.TypeBase
	{
		#region Base support
		/// <summary>
		/// DocumentType Type Info
		/// </summary>
		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_DocumentType]);
			}
		}

		public DocumentType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		public enum EnumValues {
			/// labeled as PQU in the schema
			ePQU = 0,
			/// labeled as LPO in the schema
			eLPO = 1,
			/// labeled as POR in the schema
			ePOR = 2,
			/// labeled as PRE in the schema
			ePRE = 3,
			/// labeled as MMI in the schema
			eMMI = 4,
			/// labeled as PIN in the schema
			ePIN = 5,
			/// labeled as TDO in the schema
			eTDO = 6,
			/// labeled as CRE in the schema
			eCRE = 7,
			/// labeled as YRE in the schema
			eYRE = 8,
			/// labeled as WRE in the schema
			eWRE = 9,
			/// labeled as LBI in the schema
			eLBI = 10,
			/// labeled as GALDARIO in the schema
			eGALDARIO = 11,
			/// labeled as COR in the schema
			eCOR = 12,
			/// labeled as SOR in the schema
			eSOR = 13,
			/// labeled as SEI in the schema
			eSEI = 14,
			/// labeled as SER in the schema
			eSER = 15,
			/// invalid, undefined, or not set value
			Invalid = -1
		}


		#endregion // Base support	
	}

}
