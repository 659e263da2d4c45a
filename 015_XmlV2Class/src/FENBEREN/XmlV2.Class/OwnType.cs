/*
 * Represents an XML node as a two-value simple type, eOWN at 0 and eTHIRD_PARTIES at 1, with
 * Invalid at -1; StaticInfo creates its metadata wrapper from the binder per read.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class OwnType : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_OwnType]);
			}
		}
		public enum EnumValues
		{
			eOWN = 0,
			eTHIRD_PARTIES = 1,
			Invalid = -1
		}


		#region Constructors
		public OwnType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
