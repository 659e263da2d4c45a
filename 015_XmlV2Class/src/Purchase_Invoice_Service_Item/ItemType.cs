/*
 * Wraps an XML node for a simple schema type with two allowed values; StaticInfo fetches its
 * metadata from the binder's type table by index.
 */
using Altova.Xml;

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	public class ItemType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ItemType]); }
		}

		public ItemType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eP,
			eM,

			/// <summary>
			/// Lies outside the implicit values 0 and 1.
			/// </summary>
			Invalid = -1
		};
	} // ItemType
} // Purchase_Invoice_Service_Item
