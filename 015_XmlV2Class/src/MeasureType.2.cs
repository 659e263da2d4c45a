/*
 * Wraps an XML node holding a measure type value and ties it to its schema type in the Inbox
 * binder.
 */
using Altova.Xml; using Altova.Types;

namespace XmlV2Class
{
	namespace Inbox
	{
		public class MeasureType : TypeBase
		{
			/// <summary>
			/// There are ten values, from eDISTANCE at 0 through eCHARTER at 9. Invalid is -1.
			/// </summary>
			public enum EnumValues { eDISTANCE, eWEIGHT, eVOLUME, eOTHERS, eLENGTH, eTIME, eCAPACITY, eSURFACE, eFULL_EQUIPMENT, eCHARTER, Invalid = -1 };

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Inbox_TypeInfo.binder.Types[Inbox_TypeInfo._altova_ti_altova_MeasureType]); }
			}

			#region Constructors

			public MeasureType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#endregion

			private void instantiateMembers() {
			}

		}
	}
}
