/*
 * Wraps an XML node as a simple-typed value whose enumeration holds eight members plus an Invalid
 * marker, and takes its metadata from the shared binder.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;
using XmlV2Class.Sales_Invoice_Service_Item;

namespace XmlV2Class.Sales_Invoice_Service_Item
{
	public class TaxesType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_TaxesType]);
			}
		}
		
		#region Constructors

		public TaxesType(System.Xml.XmlNode init) : base(init)
		{
			// The member setup it calls is empty, so construction only hands the node to TypeBase.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion //Constructors

		#region Enumerations	
		public enum EnumValues
		{
			e1 = 0,
			e2 = 1,
			e3 = 2,
			e4 = 3,
			e5 = 4,
			e6 = 5,
			e7 = 6,
			e8 = 7,
			Invalid = -1,
		}
		#endregion // Enumerations
	}
}
