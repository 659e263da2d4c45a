/*
 * Wraps an XML node holding a RouteType value. StaticInfo returns a new SimpleType over this
 * type's entry in Service_TypeInfo.binder.Types.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;



namespace XmlV2Class.Service
{
	///<summary>Info for type RouteType.</summary>
	public class RouteType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_RouteType]);}
		}
		
		/// <summary>
		/// Numbering runs from eDOOR_TO_DOOR at 0 to ePORT__D__TO_DOOR at 5; Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eDOOR_TO_DOOR,
			eDOOR_TO_PORT__O_,
			eDOOR_TO_PORT__D_,
			ePORT_TO_PORT,
			ePORT__O__TO_DOOR,
			ePORT__D__TO_DOOR,
			Invalid = -1,
		}
		
		public RouteType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
