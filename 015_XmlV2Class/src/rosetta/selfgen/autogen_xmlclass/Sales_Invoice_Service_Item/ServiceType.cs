/*
 * Wraps an XML node as a simple-typed value with six service kinds, and looks up its schema type
 * metadata by index in the binder shared across this namespace.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;
using XmlV2Class.Sales_Invoice_Service_Item;

namespace XmlV2Class.Sales_Invoice_Service_Item
{
	public class ServiceType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}
		
		#region Constructors

		public ServiceType(System.Xml.XmlNode init) : base(init)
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
			eTRANSPORT = 0,
			eCUSTOMS = 1,
			eSTORAGE = 2,
			eINSURANCE = 3,
			eFINANCIAL = 4,
			eOTHER = 5,
			/// <summary>
			/// Invalid is -1, outside the run 0 to 5, so it never matches a real member.
			/// </summary>
			Invalid = -1,
		}
		#endregion // Enumerations
	}
}
