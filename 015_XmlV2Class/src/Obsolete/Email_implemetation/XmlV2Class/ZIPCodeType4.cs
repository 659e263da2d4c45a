/*
 * Wraps an XML node as PhoneNumber2Type2, whose metadata is a SimpleType taken from
 * WMS_Reception_TypeInfo.binder; it offers no value accessors.
 */
namespace XmlV2Class.WMS_Reception
{
	public partial class PhoneNumber2Type2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_PhoneNumber2Type2]); }
		}

		public PhoneNumber2Type2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
	
}
