namespace XmlV2Class.Purchase_Invoice
{
	public class UrlType2 : Altova.Xml.TypeBase
	{
		// static member returning a meta-info object about this class
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_UrlType2]); }
		}

		public UrlType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		void instantiateMembers()  // instantiate members
		{
		}
	}
}
