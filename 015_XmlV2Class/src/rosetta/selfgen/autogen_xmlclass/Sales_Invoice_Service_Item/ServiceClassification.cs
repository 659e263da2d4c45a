/*
 * Wraps an XML node as a simple-typed value with three classification members, and exposes the
 * matching schema type entry from the shared binder table.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;
using XmlV2Class.Sales_Invoice_Service_Item;

namespace XmlV2Class.Sales_Invoice_Service_Item
{
	public class ServiceClassification : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Builds a new wrapper on each read rather than caching one.
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_ServiceClassification]);
			}
		}
		
		#region Constructors

		public ServiceClassification(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion //Constructors

		#region Enumerations	
		public enum EnumValues
		{
			eTAXES = 0,
			eFEES = 1,
			eOTHER = 2,
			Invalid = -1,
		}
		#endregion // Enumerations
	}
}
