/*
 * Wraps an XML node as a simple schema type whose allowed values are listed in EnumValues, 0 and
 * 1, with Invalid at -1 outside that run; StaticInfo builds a new metadata wrapper from the shared
 * binder on each read.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class OrderClassification : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_OrderClassification]);
			}
		}
		public enum EnumValues
		{
			eM = 0,
			eS = 1,
			Invalid = -1
		}


		#region Constructors
		public OrderClassification(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
