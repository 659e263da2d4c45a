/*
 * Wraps an XML node for a simple schema type with no value property, and StaticInfo returns a new
 * SimpleType built from the binder's type table each time.
 */
using Altova.Xml;

namespace XmlV2Class.Packing_List_Item
{
	public class TransitTimeType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_TransitTimeType2]);
			}
		}
		
		
		public TransitTimeType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
}
