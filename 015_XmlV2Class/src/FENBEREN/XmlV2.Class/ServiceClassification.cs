/*
 * Represents an XML node as a simple type with three enum values, eTAXES at 0, eFEES at 1 and
 * eOTHER at 2, plus Invalid at -1; StaticInfo rebuilds its metadata wrapper from the binder per
 * call.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class ServiceClassification : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_ServiceClassification]);
			}
		}
		public enum EnumValues
		{
			eTAXES = 0,
			eFEES = 1,
			eOTHER = 2,
			Invalid = -1
		}


		#region Constructors
		public ServiceClassification(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
