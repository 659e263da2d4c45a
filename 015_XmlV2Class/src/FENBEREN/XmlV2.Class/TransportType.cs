/*
 * Wraps an XML node as a simple type with thirteen enum values, eAIR at 0 through eUNDECLARED at
 * 12, numbered in declaration order, plus Invalid at -1 outside that run; StaticInfo returns a new
 * SimpleType built from the shared binder's type table on every read, and the constructor does
 * nothing beyond base(init) because instantiateMembers is empty.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class TransportType : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_TransportType]);
			}
		}
		public enum EnumValues
		{
			eAIR = 0,
			eSEA = 1,
			eTRUCK = 2,
			eRAILROADER = 3,
			eRAILROADER_DBLR = 4,
			eOTHERS = 5,
			eMAIL = 6,
			eMULTIMODAL = 7,
			eWAGON_RAILROADER = 8,
			ePIPE = 9,
			eCABLES = 10,
			ePIPELINES = 11,
			eUNDECLARED = 12,
			Invalid = -1
		}


		#region Constructors
		public TransportType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
