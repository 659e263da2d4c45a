/*
 * Wraps an XML node as a simple type whose nested enumeration lists six service kinds plus
 * Invalid, with metadata from the shared type binder.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using Altova.Xml;

namespace XmlV2Class.Sales_Order
{
	#region ServiceType

	public class ServiceType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each read builds a new SimpleType from the binder's type entry at this type's index.
		/// </summary>
		static public Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ServiceType]); } }


		public ServiceType(System.Xml.XmlNode init) : base(init) { instantiateMembers();}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
	eTRANSPORT,
			eCUSTOMS,
			eSTORAGE,
			eINSURANCE,
			eFINANCIAL,
			eOTHER,
			Invalid = -1
		}
	}
	#endregion // ServiceType
}
