/*
 * Two wrappers around an XML node give the enumerated element values ServiceClassification and
 * ServiceType a typed form, each listing its allowed values and reporting schema type metadata
 * through StaticInfo.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Altova.Types;
namespace XmlV2Class.Purchase_Invoice_Service_Item
{
/// <summary>
/// enumeration for global element 'ServiceClassification'
/// </summary>
public class ServiceClassification : Altova.Xml.TypeBase
{
	public enum EnumValues
	{
		eTAXES,
		eFEES,
		eOTHER,
		/// <summary>
		/// Invalid is set to -1 so it cannot clash with the listed values, which count up from 0
		/// (eTAXES 0, eFEES 1, eOTHER 2).
		/// </summary>
		Invalid = -1,
	}

	new public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			// Each read wraps this type's entry from the binder's type table in a new SimpleType.
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ServiceClassification]);
		}
	}

	public ServiceClassification(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}
}

/// <summary>
/// enumeration for global element 'ServiceType'
/// </summary>
public class ServiceType : Altova.Xml.TypeBase
{
	public enum EnumValues
	{
		eTRANSPORT,
		eCUSTOMS,
		eSTORAGE,
		eINSURANCE,
		eFINANCIAL,
		eOTHER,
		/// <summary>
		/// The listed values here run from eTRANSPORT 0 to eOTHER 5.
		/// </summary>
		Invalid = -1,
	}

	new public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ServiceType]);
		}
	}

	/// <summary>
	/// The base class takes the node first, then instantiateMembers runs, which here sets up
	/// nothing.
	/// </summary>
	public ServiceType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}
}
} // namespace XmlV2Class.Purchase_Invoice_Service_Item
