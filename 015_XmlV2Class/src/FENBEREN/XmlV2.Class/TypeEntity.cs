/*
 * Wraps an XML node as a simple type with eight enum values, eCUSTOMS_BROKER at 0 through
 * eSUPPLIER_CARRIER at 7, plus Invalid at -1; eSUPPLIER at 2 and eSUPPLIER_CARRIER at 7 are
 * distinct, and StaticInfo builds fresh metadata from the binder.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class TypeEntity : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_TypeEntity]);
			}
		}
		public enum EnumValues
		{
			eCUSTOMS_BROKER = 0,
			eWAREHOUSE = 1,
			eSUPPLIER = 2,
			eCUSTOMER = 3,
			eCOMPANY = 4,
			eINSURANCE = 5,
			eCARRIER = 6,
			eSUPPLIER_CARRIER = 7,
			Invalid = -1
		}


		#region Constructors
		public TypeEntity(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
