namespace XmlV2Class.Prepedimento {
using System.Xml;
using Altova;
using Altova.Types;
using Altova.Xml;
using Altova.XmlSupport;
using Altova.Xsd;
using Altova.Xsd.Xsi;
	
public class ISOStateType5 : Altova.Xml.TypeBase
{
	// reference to static type info for the schema type in the TypeInfoProvider

	public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_ISOStateType5]); }}


	// constructors
	public ISOStateType5(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}


	private void instantiateMembers()
	{
	}
}; // ISOStateType5
}; // XmlV2Class.Prepedimento
