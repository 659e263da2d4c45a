/*
 * Wraps an XML node as a two-value simple type, eGOOD at 0 and eBAD at 1, with Invalid at -1 lying
 * outside that range; StaticInfo builds new metadata from the shared binder on each call.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class ReceptionCondition : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_ReceptionCondition]);
			}
		}
		public enum EnumValues
		{
			eGOOD = 0,
			eBAD = 1,
			Invalid = -1
		}


		#region Constructors
		public ReceptionCondition(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
