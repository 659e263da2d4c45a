/*
 * Wraps an XML node as a simple type with eight enum values whose names match their numbers, e0 at
 * 0 through e7 at 7, plus Invalid at -1; StaticInfo rebuilds its metadata wrapper per read.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class PedimentoStatusType : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_PedimentoStatusType]);
			}
		}
		public enum EnumValues
		{
			e0 = 0,
			e1 = 1,
			e2 = 2,
			e3 = 3,
			e4 = 4,
			e5 = 5,
			e6 = 6,
			e7 = 7,
			Invalid = -1
		}


		#region Constructors
		public PedimentoStatusType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
