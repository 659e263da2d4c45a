/*
 * Represents an XML node as a simple type with six enum values numbered 0 to 5 in declaration
 * order, plus Invalid at -1 outside that range; StaticInfo builds a new SimpleType from the shared
 * binder's type table on every call.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class TypeOfMaterial : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_TypeOfMaterial]);
			}
		}
		public enum EnumValues
		{
			eFERT = 0,
			eHALB = 1,
			eZERS = 2,
			eZFHM = 3,
			eZHIB = 4,
			eZROH = 5,
			Invalid = -1
		}


		#region Constructors
		public TypeOfMaterial(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
