using Altova.Types;

namespace XmlV2Class.Model_by_Customer
{
	public class RouteType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_RouteType]); }
		}
		#region Constructors

		public RouteType(System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		#endregion // Constructors

		#region Instantiate members
		private void instantiateMembers()
		{
		}
		#endregion // Instantiate members

		// enumeration for field "EnumValues" in complex type or database table "RouteType"
		public enum EnumValues {
			eDTD = 0,
			eDTPO = 1,
			eDTPD = 2,
			ePTP = 3,
			ePOTD = 4,
			ePDTD = 5,
			Invalid = -1,
		};
	};
} // namespace XmlV2Class.Model_by_Customer
