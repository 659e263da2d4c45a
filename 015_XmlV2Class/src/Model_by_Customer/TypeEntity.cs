using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class.Model_by_Customer
{
	public class TypeEntity : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_TypeEntity]);
			}
		}

		public TypeEntity(System.Xml.XmlNode init) : base(init)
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
			eCUSTOMS_BROKER = 0,
			eWAREHOUSE = 1,
			eSUPPLIER = 2,
			eCUSTOMER = 3,
			eCOMPANY = 4,
			eINSURANCE = 5,
			eCARRIER = 6,
			eSUPPLIER_CARRIER = 7,

			/// <summary>
			/// An undefined EnumValues facet value
			/// </summary>
			Invalid = -1
		}
	}
}
