/*
 * Wraps an XML node holding one charge type value and links it to its schema entry in
 * Inbox_TypeInfo. The node is handed to TypeBase when the wrapper is built.
 */
using Altova.Xml; using Altova.Types;

namespace XmlV2Class
{
	namespace Inbox
	{
		public class ChargeType : TypeBase
		{
			/// <summary>
			/// Members are numbered from 0 in the order listed, so eAIR is 0 and eFCR is 19.
			/// Invalid is fixed at -1.
			/// </summary>
			public enum EnumValues { eAIR, eBLK, eBBK, eLSE2, eULD, eLQD, eMAI, eOBC, eUNA, eOTH, eCHA, eFTL, eLTL, eFER, eCON, eCOM, eFCL, eLCL, eCLR, eFCR, Invalid = -1 };

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Inbox_TypeInfo.binder.Types[Inbox_TypeInfo._altova_ti_altova_ChargeType]); }
			}

			#region Constructors

			public ChargeType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#endregion

			private void instantiateMembers() {
			}

		}
	}
}
