/*
 * Wraps an XML node holding an incoterm code and exposes the schema simple type for it.
 */
using Altova.Xml; using Altova.Types;

namespace XmlV2Class
{
	namespace Inbox
	{
		public class Incoterm : TypeBase
		{
			/// <summary>
			/// Codes are numbered 0 to 18 in the order listed, from eCFR at 0 to ePPD at 18.
			/// Invalid is -1.
			/// </summary>
			public enum EnumValues { eCFR, eCIF, eCIP, eCOL, eCPT, eDAF, eDAP, eDAT, eDDP, eDDU, eDEQ, eDES, eEXW, eFAS, eFCA, eFOB, eN_A, ePPA, ePPD, Invalid = -1 };

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Inbox_TypeInfo.binder.Types[Inbox_TypeInfo._altova_ti_altova_Incoterm]); }
			}

			#region Constructors

			public Incoterm(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#endregion

			private void instantiateMembers() {
			}

		}
	}
}
