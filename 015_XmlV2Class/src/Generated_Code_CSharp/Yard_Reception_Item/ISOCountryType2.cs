/*
 * Wraps an XmlNode as a simple schema type that declares no accessors, so it offers StaticInfo and
 * the inherited TypeBase members only.
 */
using Altova.Types;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using Altova.Xml;
using Altova.TypeInfo;

namespace XmlV2Class.Yard_Reception_Item
{
	public class ISOCountryType2 : Altova.Xml.TypeBase
	{		
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// A fresh SimpleType over the binder's type entry is returned on every read,
				// hiding the base StaticInfo through new.
				return new Altova.Xml.Meta.SimpleType(Altova.TypeInfo.Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Types[Altova.TypeInfo.Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_ti_altova_ISOCountryType2]);
			}
		}

		public ISOCountryType2(System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}

	
		#region   Base and derived types support for this type
		
		#endregion
	}
}
