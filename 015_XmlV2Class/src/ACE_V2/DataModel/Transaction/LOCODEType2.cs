/*
 * Wraps an XmlNode as a simple type with no members. StaticInfo builds new metadata from the
 * shared binder each time it is read.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class
{
namespace Transaction
{
public class LOCODEType2 : Altova.Xml.TypeBase
{

	public static Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_LOCODEType2]);
		}
	}

	public LOCODEType2(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}

}

} // Transaction
} // XmlV2Class
