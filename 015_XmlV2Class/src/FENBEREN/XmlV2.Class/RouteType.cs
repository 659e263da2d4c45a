/*
 * Wraps an XML node as a simple type with six enum values numbered 0 to 5 in declaration order,
 * plus Invalid at -1; StaticInfo returns a SimpleType built from the shared binder entry on each
 * read.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class RouteType : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_RouteType]);
			}
		}
		public enum EnumValues
		{
			eDTD = 0,
			eDTPO = 1,
			eDTPD = 2,
			ePTP = 3,
			ePOTD = 4,
			ePDTD = 5,
			Invalid = -1
		}


		#region Constructors
		public RouteType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
