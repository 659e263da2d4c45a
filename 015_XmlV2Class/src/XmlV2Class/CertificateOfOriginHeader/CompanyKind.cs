using System;
using System.Xml;
using Altova.Types;

namespace XmlV2Class.CertificateOfOriginHeader
{
	/// <summary>
	/// Information about the CompanyKind element's type.
	/// </summary>
	public class CompanyKind : Altova.Xml.TypeBase
	{
		#region Base support
		/// <summary>
		/// CompanyKind Type Info
		/// </summary>
		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_CompanyKind]);
			}
		}

		public CompanyKind(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		public enum EnumValues {
			/// labeled as PRODUCER in the schema
			ePRODUCER = 0,
			/// labeled as SERVICES in the schema
			eSERVICES = 1,
			/// labeled as TRADER in the schema
			eTRADER = 2,
			/// labeled as TRADER_PRODUCER in the schema
			eTRADER_PRODUCER = 3,
			/// invalid, undefined, or not set value
			Invalid = -1
		}


		#endregion // Base support	
	}

}
