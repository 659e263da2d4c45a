namespace XmlV2Class.CertificateOfOriginHeader
{
	using System.Xml;

	using Altova.Xml;
	using Altova.Types;

	public class OperationType : Altova.Xml.TypeBase
	{
		#region Static info
		public  static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader_TypeInfo.binder.Types[XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader_TypeInfo._altova_ti_altova_OperationType]);
			}
		}
		#endregion Static info
		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="OperationType"/> class bound to the given node.
		/// </summary>
		public OperationType(System.Xml.XmlNode init) : base(init)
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
			/// <summary>Refers to <b>I</b></summary>
			eI,
			/// <summary>Refers to <b>E</b></summary>
			eE,
			/// <summary>Refers to <b>VN</b></summary>
			eVN,
			/// <summary>Refers to <b>CN</b></summary>
			eCN,
			/// <summary>Refers to <b>CU</b></summary>
			eCU,
		}
	}
}
