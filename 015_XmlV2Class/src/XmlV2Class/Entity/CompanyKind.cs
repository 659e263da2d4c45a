/*
 * Wraps an XmlNode as a simple type with metadata from the binder table, and names four choices.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace XmlV2Class.Entity
{
	public class CompanyKind : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_CompanyKind]);
			}
		}

		public CompanyKind(XmlNode init) : base(init)
		{
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			/// <summary>
			/// C# numbers these 0 to 3; the last name uses an underscore where its text has a
			/// hyphen, which C# names cannot hold.
			/// </summary>
			ePRODUCER, /* PRODUCER
						*/
			eSERVICES, /* SERVICES
						*/
			eTRADER, /* TRADER
						*/
			eTRADER_PRODUCER, /* TRADER-PRODUCER
						*/
			Invalid = -1
		}
	}
}
