/*
 * Represents an XML node as a simple type with eight enum values, 0 to 7, plus Invalid at -1; each
 * name's digit is one above its value, so e1 is 0, and StaticInfo wraps the binder entry per read.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class TransportTypeAnnex : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_TransportTypeAnnex]);
			}
		}
		public enum EnumValues
		{
			e1 = 0,
			e2 = 1,
			e3 = 2,
			e4 = 3,
			e5 = 4,
			e6 = 5,
			e7 = 6,
			e8 = 7,
			Invalid = -1
		}


		#region Constructors
		public TransportTypeAnnex(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
