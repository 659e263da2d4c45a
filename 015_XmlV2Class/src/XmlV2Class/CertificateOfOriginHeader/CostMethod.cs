using System;
using System.Xml;
using Altova.Types;

namespace XmlV2Class.CertificateOfOriginHeader
{
	/// <summary>
	/// Information about the CostMethod element's type.
	/// </summary>
	public class CostMethod : Altova.Xml.TypeBase
	{
		#region Base support
		/// <summary>
		/// CostMethod Type Info
		/// </summary>
		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_CostMethod]);
			}
		}

		public CostMethod(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		public enum EnumValues {
			/// labeled as NC in the schema
			eNC = 0,
			/// labeled as NO in the schema
			eNO = 1,
			/// invalid, undefined, or not set value
			Invalid = -1
		}


		#endregion // Base support	
	}

}
