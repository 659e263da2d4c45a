/*
 * Wraps an XML node holding a CompanyKind simple-type value and looks up its schema type entry in
 * Location_TypeInfo.binder.
 */
using System.Xml;
using Altova.Xml;
using SchemaTypes = Altova.Xml.Meta;
namespace XmlV2Class.Location
{
	public class CompanyKind : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Location_TypeInfo.binder.Types[Location_TypeInfo._altova_ti_altova_CompanyKind]);
			}
		}

		public CompanyKind(System.Xml.XmlNode init)
			:base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues {
			ePRODUCER,	// PRODUCER
			eSERVICES,	// SERVICES
			eTRADER,	// TRADER
			/// <summary>
			/// An underscore stands in for the hyphen because a C# identifier cannot contain one;
			/// this member takes 3.
			/// </summary>
			eTRADER_PRODUCER,	// TRADER-PRODUCER
			
			Invalid = -1
		};
	}
}
