/*
 * Represents an XML node as a simple type with four enum values, eDISTANCE at 0 through eCHARTER
 * at 3, plus Invalid at -1 outside that range; StaticInfo builds fresh metadata from the shared
 * binder entry on every call.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class UsageType : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_UsageType]);
			}
		}
		public enum EnumValues
		{
			eDISTANCE = 0,
			eWEIGHT = 1,
			eFULL_EQUIPMENT = 2,
			eCHARTER = 3,
			Invalid = -1
		}


		#region Constructors
		public UsageType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
