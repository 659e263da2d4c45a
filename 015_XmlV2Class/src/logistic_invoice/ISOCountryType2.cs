/*
 * Wraps an XML node through the base constructor and offers StaticInfo, which creates a SimpleType
 * from the binder's type table each time.
 */
namespace XmlV2Class.Logistic_Invoice
{
	public class ISOCountryType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ISOCountryType2]); }
		}

		public ISOCountryType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}

	}

}
