/*
 * Wraps an XML node holding one of two enumerated values, with schema metadata looked up through
 * the shared binder.
 */
namespace XmlV2Class.Packing_List_Item
{
	public class TradeOperationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_TradeOperationType]);
			}
		}

		public TradeOperationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		public new enum EnumValues
		{
			eImp = 0,
			eExp = 1,
			/// <summary>
			/// Invalid sits at -1, outside the zero-based ordinals of the real values.
			/// </summary>
			Invalid = -1
		}
	}
}
