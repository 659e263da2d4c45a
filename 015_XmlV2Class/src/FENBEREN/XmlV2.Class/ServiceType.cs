/*
 * Wraps an XML node as a simple type with six enum values, eTRANSPORT at 0 through eOTHER at 5,
 * plus Invalid at -1 outside that run; StaticInfo builds a new SimpleType from
 * Milestone_TypeInfo.binder.Types each time.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class ServiceType : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}
		public enum EnumValues
		{
			eTRANSPORT = 0,
			eCUSTOMS = 1,
			eSTORAGE = 2,
			eINSURANCE = 3,
			eFINANCIAL = 4,
			eOTHER = 5,
			Invalid = -1
		}


		#region Constructors
		public ServiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
