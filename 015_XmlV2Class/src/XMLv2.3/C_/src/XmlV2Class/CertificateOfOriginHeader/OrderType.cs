namespace XmlV2Class.CertificateOfOriginHeader
{
	using System.Xml;

	using Altova.Xml;
	using Altova.Types;

	public class OrderType : Altova.Xml.TypeBase
	{
		#region Static info
		public  static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader_TypeInfo.binder.Types[XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader_TypeInfo._altova_ti_altova_OrderType]);
			}
		}
		#endregion Static info
		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="OrderType"/> class bound to the given node.
		/// </summary>
		public OrderType(System.Xml.XmlNode init) : base(init)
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
			/// <summary>Refers to <b>OPEN</b></summary>
			eOPEN,
			/// <summary>Refers to <b>CLOSED</b></summary>
			eCLOSED,
		}
	}
}
