/*
 * Represents an XML node as a simple type with three enum values, ePURCHASE at 0, eSALES at 1 and
 * eRESHIPMENT at 2, plus Invalid at -1; StaticInfo builds new metadata from the binder.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class ReleaseOrderType : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_ReleaseOrderType]);
			}
		}
		public enum EnumValues
		{
			ePURCHASE = 0,
			eSALES = 1,
			eRESHIPMENT = 2,
			Invalid = -1
		}


		#region Constructors
		public ReleaseOrderType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
