/*
 * Represents an XML node as a simple type with three enum values whose names match their numbers,
 * e0 to e2, plus Invalid at -1; StaticInfo builds a fresh metadata wrapper each time.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class RelatedEntityType : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_RelatedEntityType]);
			}
		}
		public enum EnumValues
		{
			e0 = 0,
			e1 = 1,
			e2 = 2,
			Invalid = -1
		}


		#region Constructors
		public RelatedEntityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
