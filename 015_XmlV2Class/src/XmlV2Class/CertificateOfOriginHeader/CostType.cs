using System;
using System.Xml;
using Altova.Types;

namespace XmlV2Class.CertificateOfOriginHeader
{
	/// <summary>
	/// Information about the CostType element's type.
	/// </summary>
	public class CostType : Altova.Xml.TypeBase
	{
		#region Base support
		/// <summary>
		/// CostType Type Info
		/// </summary>
		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_CostType]);
			}
		}

		public CostType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		public enum EnumValues {
			/// labeled as PER in the schema
			ePER = 0,
			/// labeled as FLAT in the schema
			eFLAT = 1,
			/// invalid, undefined, or not set value
			Invalid = -1
		}


		#endregion // Base support	
	}

}
