// src/Package.cs names its TypeInfo class XmlV2Class.Package_TypeInfo (outside the schema's namespace):
// that name reaches the schema's own XmlV2Class.Package.Package_TypeInfo (static members are inherited).
namespace XmlV2Class
{
	public class Package_TypeInfo : XmlV2Class.Package.Package_TypeInfo { }
}
