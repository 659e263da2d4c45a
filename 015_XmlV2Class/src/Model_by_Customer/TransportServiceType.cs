using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class.Model_by_Customer
{
	public class TransportServiceType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_TransportServiceType]);
			}
		}

		public TransportServiceType(System.Xml.XmlNode init) : base(init)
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
			eCOA = 0,
			eCOB = 1,
			eREG = 2,
			eNOR = 3,
			eIAT = 4,
			eFLA = 5,
			eNOR2 = 6,
			eIMP = 7,

			/// <summary>
			/// An undefined EnumValues facet value
			/// </summary>
			Invalid = -1
		}
	}
}
