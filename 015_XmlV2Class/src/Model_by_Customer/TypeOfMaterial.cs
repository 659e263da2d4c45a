using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class.Model_by_Customer
{
	public class TypeOfMaterial : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_TypeOfMaterial]);
			}
		}

		public TypeOfMaterial(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}

		/// <summary>
		/// This enumeration holds all the possible values of this type's enumeration facet.
		/// </summary>
		public enum EnumValues
		{
			eFERT = 0,
			eHALB = 1,
			eZERS = 2,
			eZFHM = 3,
			eZHIB = 4,
			eZROH = 5,

			/// <summary>
			/// An undefined EnumValues facet value
			/// </summary>
			Invalid = -1
		}
	}
}
