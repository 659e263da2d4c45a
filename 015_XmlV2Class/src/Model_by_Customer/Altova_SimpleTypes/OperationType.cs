/*
 * Wraps an XML node for a simple type with five allowed text values; the constructor hands the
 * node to TypeBase, then runs the empty member setup.
 */
using System.Xml;
using Altova.Types;
namespace XmlV2Class.Model_by_Customer
{
	public class OperationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_OperationType]); } }

		public enum EnumValues
		{
			eI, //I
			eE, //E
			eVN, //VN
			eCN, //CN
			eCU, //CU
			Invalid = -1
		}

		public OperationType(System.Xml.XmlNode init) : base(init)
		{
		
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
