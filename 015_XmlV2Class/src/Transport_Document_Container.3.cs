/*
 * Wraps an XML node as a simple schema value with three named cases; metadata comes from a shared
 * type table, and construction hands the node to the base class.
 */
using System.Xml;

namespace XmlV2Class {
namespace Transport_Document_Container {
public class ServiceClassification : Altova.Xml.TypeBase {
	#region Instance Data Members
	public enum EnumValues {
		eTAXES,
		eFEES,
		eOTHER,
		
		/// <summary>
		/// The named members count up from 0 to 2, so -1 lies outside them as an invalid marker.
		/// </summary>
		Invalid = -1
	}
	#endregion Instance Data Members

	#region Meta-information
	public static Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			// Each read builds a new wrapper, using the type constant cast to int as an index into
			// the binder's table.
			return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[(int)Transport_Document_Container_TypeInfo._altova_ti_altova_ServiceClassification]);
		}
	}
	#endregion Meta-information
	
	#region Lifetime Management
	public ServiceClassification(XmlNode init) : base (init)
	{	instantiateMembers();
	}

	void instantiateMembers() { 
	}
	#endregion Lifetime Management
}; // ServiceClassification
} // namespace Transport_Document_Container
} // namespace XmlV2Class
