/*
 * Wraps an XML node holding an ItemType value. StaticInfo returns a new SimpleType over this
 * type's entry in Service_TypeInfo.binder.Types.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;



namespace XmlV2Class.Service
{
	///<summary>Info for type ItemType.</summary>
	public class ItemType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_ItemType]);}
		}
		
		/// <summary>
		/// eP is 0, eM is 1, and Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eP,
			eM,
			Invalid = -1,
		}
		
		public ItemType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
