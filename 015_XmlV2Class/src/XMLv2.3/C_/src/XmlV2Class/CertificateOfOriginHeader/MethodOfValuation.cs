namespace XmlV2Class.CertificateOfOriginHeader
{
	using System.Xml;

	using Altova.Xml;
	using Altova.Types;

	public class MethodOfValuation : Altova.Xml.TypeBase
	{
		#region Static info
		public  static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader_TypeInfo.binder.Types[XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader_TypeInfo._altova_ti_altova_MethodOfValuation]);
			}
		}
		#endregion Static info
		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="MethodOfValuation"/> class bound to the given node.
		/// </summary>
		public MethodOfValuation(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{
		}

		#endregion // Construction

		/// <summary>
		/// Enumeration facet values.
		/// </summary>
		public enum EnumValues
		{
			Invalid = -1,
			/// <summary>Refers to <b>TVS</b></summary>
			eTVS,
			/// <summary>Refers to <b>CV</b></summary>
			eCV,
			/// <summary>Refers to <b>TV</b></summary>
			eTV,
			/// <summary>Refers to <b>TVI</b></summary>
			eTVI,
			/// <summary>Refers to <b>UPVS</b></summary>
			eUPVS,
			/// <summary>Refers to <b>RV</b></summary>
			eRV,
			/// <summary>Refers to <b>LR</b></summary>
			eLR,
		}
	}
}
