/*
 * Represents an XML node as a two-value simple type, eP at 0 and eC at 1, with Invalid at -1;
 * StaticInfo looks up and wraps the binder entry freshly on each call.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class PaymentType : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_PaymentType]);
			}
		}
		public enum EnumValues
		{
			eP = 0,
			eC = 1,
			Invalid = -1
		}


		#region Constructors
		public PaymentType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
