/*
 * Represents an XML node as a simple type with two enum values, 0 and 1, plus Invalid at -1;
 * StaticInfo looks up its entry in Milestone_TypeInfo.binder.Types anew on every call.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class OrderType : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_OrderType]);
			}
		}
		public enum EnumValues
		{
			eOPEN = 0,
			eCLOSED = 1,
			Invalid = -1
		}


		#region Constructors
		public OrderType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
