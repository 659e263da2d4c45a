/*
 * Wraps an XML node as a schema simple type, alongside an enum of three classification values and
 * a static lookup of its schema metadata.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Logistic_Invoice_Item
{
	public class ServiceClassification : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eTAXES,
			eFEES,
			eOTHER,
					/// <summary>
					/// Invalid is fixed at -1, so it never collides with the valid members, which
					/// count up from zero.
					/// </summary>
					Invalid=-1
		}

		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ServiceClassification]);
			}
		}


		public ServiceClassification(System.Xml.XmlNode init) : base(init)
		{ 			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}
		
	}
}
