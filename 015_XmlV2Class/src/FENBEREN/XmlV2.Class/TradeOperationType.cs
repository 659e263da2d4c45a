/*
 * Represents an XML node as a two-value simple type, eImp at 0 and eExp at 1, with Invalid at -1
 * below that range; StaticInfo looks up its binder entry and wraps it freshly on each read.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class TradeOperationType : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_TradeOperationType]);
			}
		}
		public enum EnumValues
		{
			eImp = 0,
			eExp = 1,
			Invalid = -1
		}


		#region Constructors
		public TradeOperationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
