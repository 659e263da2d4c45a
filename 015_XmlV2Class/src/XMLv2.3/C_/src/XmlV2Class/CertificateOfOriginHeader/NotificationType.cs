namespace XmlV2Class.CertificateOfOriginHeader
{
	using System.Xml;

	using Altova.Xml;
	using Altova.Types;

	public class NotificationType : Altova.Xml.TypeBase
	{
		#region Static info
		public  static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader_TypeInfo.binder.Types[XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader_TypeInfo._altova_ti_altova_NotificationType]);
			}
		}
		#endregion Static info
		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="NotificationType"/> class bound to the given node.
		/// </summary>
		public NotificationType(System.Xml.XmlNode init) : base(init)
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
			/// <summary>Refers to <b>EXCEPTION</b></summary>
			eEXCEPTION,
			/// <summary>Refers to <b>TRANSACTION</b></summary>
			eTRANSACTION,
			/// <summary>Refers to <b>INVITATION</b></summary>
			eINVITATION,
			/// <summary>Refers to <b>MESSAGE</b></summary>
			eMESSAGE,
		}
	}
}
