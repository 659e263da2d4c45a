/*
 * Wraps an XML node as a simple type with eight enum values numbered 0 to 7, plus Invalid at -1;
 * eNOR at 3 and eNOR2 at 6 are separate members, and StaticInfo builds new metadata each call.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class TransportServiceType : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_TransportServiceType]);
			}
		}
		public enum EnumValues
		{
			eCOA = 0,
			eCOB = 1,
			eREG = 2,
			eNOR = 3,
			eIAT = 4,
			eFLA = 5,
			eNOR2 = 6,
			eIMP = 7,
			Invalid = -1
		}


		#region Constructors
		public TransportServiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
