namespace XmlV2Class.Purchase_Invoice
{
	public class ContactNameType2 : Altova.Xml.TypeBase
	{
		// static member returning a meta-info object about this class
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_ContactNameType2]); }
		}

		public ContactNameType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		void instantiateMembers()  // instantiate members
		{
		}
	}
}
