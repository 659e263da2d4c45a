/*
 * Binds an XML node holding an operation type value to its schema simple type.
 */
using Altova.Xml; using Altova.Types;

namespace XmlV2Class
{
	namespace Inbox
	{
		public class OperationType : TypeBase
		{
			/// <summary>
			/// eI is 0 and eE is 1. Invalid is -1.
			/// </summary>
			public enum EnumValues { eI, eE, Invalid = -1 };

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Inbox_TypeInfo.binder.Types[Inbox_TypeInfo._altova_ti_altova_OperationType]); }
			}

			#region Constructors

			public OperationType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#endregion

			private void instantiateMembers() {
			}

		}
	}
}
