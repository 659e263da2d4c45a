using System;
using System.Xml;
using Altova.Types;

namespace XmlV2Class.CertificateOfOriginHeader
{
	/// <summary>
	/// Information about the CriteriaPreferential element's type.
	/// </summary>
	public class CriteriaPreferential : Altova.Xml.TypeBase
	{
		#region Base support
		/// <summary>
		/// CriteriaPreferential Type Info
		/// </summary>
		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_CriteriaPreferential]);
			}
		}

		public CriteriaPreferential(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		public enum EnumValues {
			/// labeled as A in the schema
			eA = 0,
			/// labeled as B in the schema
			eB = 1,
			/// labeled as C in the schema
			eC = 2,
			/// labeled as D in the schema
			eD = 3,
			/// labeled as E in the schema
			eE = 4,
			/// labeled as F in the schema
			eF = 5,
			/// labeled as G in the schema
			eG = 6,
			/// invalid, undefined, or not set value
			Invalid = -1
		}


		#endregion // Base support	
	}

}
