using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class.Model_by_Customer
{
	public class TransportType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_TransportType]);
			}
		}

		public TransportType(System.Xml.XmlNode init) : base(init)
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
			eAIR = 0,
			eSEA = 1,
			eTRUCK = 2,
			eRAILROADER = 3,
			eRAILROADER_DBLR = 4,
			eOTHERS = 5,
			eMAIL = 6,
			eMULTIMODAL = 7,
			eWAGON_RAILROADER = 8,
			ePIPE = 9,
			eCABLES = 10,
			ePIPELINES = 11,
			eUNDECLARED = 12,

			/// <summary>
			/// An undefined EnumValues facet value
			/// </summary>
			Invalid = -1
		}
	}
}
