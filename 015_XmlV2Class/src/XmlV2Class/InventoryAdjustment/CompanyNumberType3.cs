/*
 * Wraps an XML node as a simple type with no accessors besides StaticInfo, which creates a new
 * SimpleType description from the binder each time.
 */
using Altova;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.InventoryAdjustment
{
	public class CompanyNumberType3 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(
					InventoryAdjustment_TypeInfo.binder.Types[
					InventoryAdjustment_TypeInfo._altova_ti_altova_CompanyNumberType3]);
			}
		}
		public CompanyNumberType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
}
