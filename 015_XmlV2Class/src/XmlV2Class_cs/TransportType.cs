/*
 * Wraps an XML node as a simple enumerated value with thirteen 0-based codes. `Invalid` is set to
 * -1 so that it stays outside those positions, and `StaticInfo` fetches the schema metadata from
 * the binder on every read.
 */
using System.Xml;

namespace XmlV2Class.Yard_Reception_InOut
{
	public class TransportType : Altova.Xml.TypeBase
	{
		public enum EnumValues : int
		{
			eAIR,
			eSEA,
			eTRUCK,
			eRAILROADER,
			eRAILROADER_OF_DOUBLE_RAMMER,
			eOTHERS,
			eMAIL,
			eMULTIMODAL,
			eWAGON__RAILROADER,
			ePIPE,
			eCABLES,
			ePIPELINES,
			eUNDECLARED,
			Invalid = -1,
		}

        public static Altova.Xml.Meta.SimpleType StaticInfo
        {
            get
            {
                return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_TransportType]);
            }
        }
		public TransportType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
