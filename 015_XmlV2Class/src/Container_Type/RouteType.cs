using Altova;
using Altova.Xml;

namespace XmlV2Class.Container_Type
{
	///<summary>
	/// Generated from simple type RouteType
	/// Possible enumeration values:
	/// 
	/// eDOOR_TO_DOOR - Display name: Door to door
	/// 
	/// eDOOR_TO_PORT__O_ - Display name: Door to port (O)
	/// 
	/// eDOOR_TO_PORT__D_ - Display name: Door to port (D)
	/// 
	/// ePORT_TO_PORT - Display name: Port to port
	/// 
	/// ePORT__O__TO_DOOR - Display name: Port (O) to door
	/// 
	/// ePORT__D__TO_DOOR - Display name: Port (D) to door</summary>
	public class RouteType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eDOOR_TO_DOOR,
			eDOOR_TO_PORT__O_,
			eDOOR_TO_PORT__D_,
			ePORT_TO_PORT,
			ePORT__O__TO_DOOR,
			ePORT__D__TO_DOOR,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_RouteType]);
			}
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		public RouteType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
