/*
 * Wraps an XML node as the StreetType simple type. StaticInfo returns its SimpleType description
 * from the binder, and instantiateMembers adds no member accessors.
 */
using System.Xml;

using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml.Meta;
using Altova.Serialization.SchemaWrapper;

namespace XmlV2Class.Location
{
	public class StreetType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { 
				return new Altova.Xml.Meta.SimpleType(Location_TypeInfo.binder.Types[Location_TypeInfo._altova_ti_altova_StreetType]); 
			}
		}
	
		public StreetType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
	}
}
