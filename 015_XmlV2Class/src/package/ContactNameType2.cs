/*
 * Wraps an XML node for a simple type. It offers SimpleType metadata from the binder and has no
 * member accessors to create.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Package
{
	public class ContactNameType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_ContactNameType2] ); } }
		
		public ContactNameType2( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
}
