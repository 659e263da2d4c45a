/*
 * Wraps an XML node as a schema simple type, alongside an enum of six service values and a static
 * lookup of its schema metadata.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Logistic_Invoice_Item
{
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
					Invalid=-1
		}

		/// <summary>
		/// Each read builds a new SimpleType from the shared binder's type table, indexed by this
		/// type's entry.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}


		public ServiceType(System.Xml.XmlNode init) : base(init)
		{ 			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}
		
	}
}
