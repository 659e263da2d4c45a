/*
 * Represents an XML node as a simple type with four enum values, eNO_1_ at 0 through eYES at 3, so
 * the digit in a name is one above its value; StaticInfo wraps the binder entry.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class Produce : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_Produce]);
			}
		}
		public enum EnumValues
		{
			eNO_1_ = 0,
			eNO_2_ = 1,
			eNO_3_ = 2,
			eYES = 3,
			Invalid = -1
		}


		#region Constructors
		public Produce(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
