/*
 * Wraps an XML node as a simple-typed OtherInstances value; instantiateMembers creates nothing,
 * and StaticInfo builds a new SimpleType from the binder on each read.
 */
namespace XmlV2Class.InventoryAdjustment
{
	public class OtherInstances : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_OtherInstances]);
			}
		}
		
		public OtherInstances(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		
        /// <summary>
        /// The five valid members run 0 to 4 in declaration order; Invalid is -1, outside that
        /// range.
        /// </summary>
        public enum EnumValues : int {
            eACU = 0,
            eDMI = 1,
            eFGM = 2,
            eIM = 3,
            eN_A = 4,
            Invalid = -1
        }
	}
}
