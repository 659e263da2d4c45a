/*
 * Wraps an XML node holding a simple-typed value, with its allowed values listed in EnumValues and
 * its schema type data exposed through StaticInfo.
 */
using System.Xml;
using Altova;
using Altova.Xml;
using Meta = Altova.Xml.Meta;
using Altova.Types;
using Altova.TypeInfo;

using RT = Altova.Xml.ReflectionTools;

namespace XmlV2Class.WMS_Reception
{
public class ReceptionCondition : TypeBase
{
	public static Meta.SimpleType StaticInfo
	{
		get { return new Meta.SimpleType( WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_ReceptionCondition] ); }
	}

	public ReceptionCondition( XmlNode init )
		: base( init )
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}

	/// <summary>
	/// Invalid is fixed at -1, so it sits apart from the listed values, which number up from 0.
	/// </summary>
	public enum EnumValues { eGOOD, eBAD, Invalid = -1 };

}
}
