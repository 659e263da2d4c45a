/*
 * Wraps an XML node as a simple-typed OrderClassification value; instantiateMembers creates
 * nothing, and StaticInfo builds a new SimpleType from the binder on each read.
 */
namespace XmlV2Class.InventoryAdjustment
{
	public class OrderClassification : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_OrderClassification]);
			}
		}
		
		public OrderClassification(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		
        /// <summary>
        /// Valid members are 0 and 1; Invalid is -1, outside that range.
        /// </summary>
        public enum EnumValues : int {
            eM = 0,
            eS = 1,
            Invalid = -1
        }
	}
}
