/*
 * Wraps an XML node as a two-value simple type, eCLIENT at 0 and eSUPPLIER at 1, with Invalid at
 * -1; StaticInfo looks up its entry in Milestone_TypeInfo.binder.Types and wraps it anew per read.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class RelationType : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_RelationType]);
			}
		}
		public enum EnumValues
		{
			eCLIENT = 0,
			eSUPPLIER = 1,
			Invalid = -1
		}


		#region Constructors
		public RelationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
