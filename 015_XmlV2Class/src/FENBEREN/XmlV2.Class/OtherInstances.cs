/*
 * Wraps an XML node as a simple type with five enum values numbered 0 to 4 in declaration order,
 * plus Invalid at -1; StaticInfo returns a fresh SimpleType built from the binder entry.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class OtherInstances : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_OtherInstances]);
			}
		}
		public enum EnumValues
		{
			eACU = 0,
			eDMI = 1,
			eFGM = 2,
			eIM = 3,
			eN_A = 4,
			Invalid = -1
		}


		#region Constructors
		public OtherInstances(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
