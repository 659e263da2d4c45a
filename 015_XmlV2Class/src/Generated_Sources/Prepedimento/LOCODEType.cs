namespace XmlV2Class.Prepedimento {
using System.Xml;
using Altova;
using Altova.Types;
using Altova.Xml;
using Altova.XmlSupport;
using Altova.Xsd;
using Altova.Xsd.Xsi;
	
public class LOCODEType : Altova.Xml.TypeBase
{
	// reference to static type info for the schema type in the TypeInfoProvider

	public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_LOCODEType]); }}


	// constructors
	public LOCODEType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}


	private void instantiateMembers()
	{
	}
}; // LOCODEType
}; // XmlV2Class.Prepedimento
