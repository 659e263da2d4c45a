/*
 * Wraps an XML node as a simple type with four enum values, eEXCEPTION at 0 through
 * eBUSINESS_NETWORK at 3, plus Invalid at -1 below that run; StaticInfo rebuilds its metadata
 * wrapper from Milestone_TypeInfo.binder.Types on each read.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class UpdateType : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_UpdateType]);
			}
		}
		public enum EnumValues
		{
			eEXCEPTION = 0,
			eTRANSACTION = 1,
			eCOWORKERS = 2,
			eBUSINESS_NETWORK = 3,
			Invalid = -1
		}


		#region Constructors
		public UpdateType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
