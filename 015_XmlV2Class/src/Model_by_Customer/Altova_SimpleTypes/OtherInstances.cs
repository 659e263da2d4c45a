/*
 * Wraps an XML node for a simple type with five allowed text values, whose metadata StaticInfo
 * reads from the binder.
 */
using System.Xml;
using Altova.Types;
namespace XmlV2Class.Model_by_Customer
{
	public class OtherInstances : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_OtherInstances]); } }

		public enum EnumValues
		{
			eACU, //ACU
			eDMI, //DMI
			eFGM, //FGM
			eIM, //IM
			eN_A, //N_A
			/// <summary>
			/// Invalid is -1, while the listed values run from 0 to 4.
			/// </summary>
			Invalid = -1
		}

		public OtherInstances(System.Xml.XmlNode init) : base(init)
		{
		
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
