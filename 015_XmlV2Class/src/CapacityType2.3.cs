/*
 * A plain simple-type wrapper over an XML node. It has no members to set up, and StaticInfo
 * returns new metadata from the shared binder on each access.
 */
using Altova.Xml;

using Altova.Types;
namespace XmlV2Class.Model_by_Customer
{
	public class CapacityType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_CapacityType2]); }}

		public CapacityType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
