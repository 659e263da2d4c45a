/*
 * Wraps an XML node as a schema simple type, with StaticInfo building a new metadata object from
 * the shared binder on each access.
 */
using Altova.Xml;
using System.CodeDom.Compiler;

namespace XmlV2Class.Yard_Reception_InOut
{
	public class CompanyKind : Altova.Xml.TypeBase {

		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_CompanyKind]);}
		}

		#region Constructors and Destructors
			public CompanyKind(System.Xml.XmlNode init) : base(init) {
				instantiateMembers();
				
			}

		#endregion //Constructors and Destructors

		private void instantiateMembers() {
		}

		public enum EnumValues
		{
			ePRODUCER,
			eSERVICES,
			eTRADER,
			eTRADER___PRODUCER,
			/// <summary>
			/// The four listed values take 0 through 3, leaving -1 distinct.
			/// </summary>
			Invalid = -1
		}
	}
}
