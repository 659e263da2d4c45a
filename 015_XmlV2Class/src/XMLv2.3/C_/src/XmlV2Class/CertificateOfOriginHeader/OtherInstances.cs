namespace XmlV2Class.CertificateOfOriginHeader
{
	using System.Xml;

	using Altova.Xml;
	using Altova.Types;

	public class OtherInstances : Altova.Xml.TypeBase
	{
		#region Static info
		public  static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader_TypeInfo.binder.Types[XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader_TypeInfo._altova_ti_altova_OtherInstances]);
			}
		}
		#endregion Static info
		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="OtherInstances"/> class bound to the given node.
		/// </summary>
		public OtherInstances(System.Xml.XmlNode init) : base(init)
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
			/// <summary>Refers to <b>ACU</b></summary>
			eACU,
			/// <summary>Refers to <b>DMI</b></summary>
			eDMI,
			/// <summary>Refers to <b>FGM</b></summary>
			eFGM,
			/// <summary>Refers to <b>IM</b></summary>
			eIM,
			/// <summary>Refers to <b>N_A</b></summary>
			eN_A,
		}
	}
}
