/*
 * Wraps an XML node as a simple type with ten enum values numbered 0 to 9 in declaration order,
 * plus Invalid at -1; StaticInfo returns a new SimpleType built from the binder's type table on
 * every read.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class RegimenType : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_RegimenType]);
			}
		}
		public enum EnumValues
		{
			eIMD = 0,
			eEXD = 1,
			eITR = 2,
			eITE = 3,
			eETR = 4,
			eETE = 5,
			eDFI = 6,
			eRFE = 7,
			eTRA = 8,
			eRFS = 9,
			Invalid = -1
		}


		#region Constructors
		public RegimenType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
