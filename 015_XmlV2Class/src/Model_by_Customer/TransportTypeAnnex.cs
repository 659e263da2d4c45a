using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class.Model_by_Customer
{
	public class TransportTypeAnnex : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_TransportTypeAnnex]);
			}
		}

		public TransportTypeAnnex(System.Xml.XmlNode init) : base(init)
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
			e1 = 0,
			e2 = 1,
			e3 = 2,
			e4 = 3,
			e5 = 4,
			e6 = 5,
			e7 = 6,
			e8 = 7,
			e22 = 8,
			e32 = 9,
			e42 = 10,
			e52 = 11,
			e62 = 12,
			e72 = 13,
			e82 = 14,
			e10 = 15,
			e11 = 16,
			e98 = 17,
			e99 = 18,

			/// <summary>
			/// An undefined EnumValues facet value
			/// </summary>
			Invalid = -1
		}
	}
}
