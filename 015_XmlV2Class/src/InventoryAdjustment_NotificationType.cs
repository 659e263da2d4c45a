/*
 * Wraps an XML node as a simple-typed NotificationType value; instantiateMembers creates nothing,
 * and StaticInfo builds a new SimpleType from the binder on each read.
 */
namespace XmlV2Class.InventoryAdjustment
{
	public class NotificationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_NotificationType]);
			}
		}
		
		public NotificationType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		
        /// <summary>
        /// The four valid members run 0 to 3 in declaration order; Invalid is -1, outside that
        /// range.
        /// </summary>
        public enum EnumValues : int {
            eEXCEPTION = 0,
            eTRANSACTION = 1,
            eINVITATION = 2,
            eMESSAGE = 3,
            Invalid = -1
        }
	}
}
