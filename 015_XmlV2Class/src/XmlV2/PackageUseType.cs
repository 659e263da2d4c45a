/*
 * Wraps an XML node as a schema simple type, lists its allowed values in EnumValues, and reads the
 * type's metadata from the shared binder.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;

namespace XmlV2Class.Purchase_Invoice
{
	/// <summary>
	/// Schema anonymous simpleType with name attribute.
	/// </summary>
	public class PackageUseType : Altova.Xml.TypeBase
	{
		public  PackageUseType(System.Xml.XmlNode init) : base(init)
		{	
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{			
		}
		
		public enum EnumValues
		{
			eREUSABLE,
			eDISPOSABLE,
			Invalid = -1
		}
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Each read builds a new SimpleType around the binder's entry.
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_PackageUseType]);
			}
		}
	}
}
