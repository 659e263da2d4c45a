/*
 * Wraps an XML node as a simple-typed MinimumType value; instantiateMembers has nothing to create,
 * and StaticInfo returns a new SimpleType on each read.
 */
namespace XmlV2Class.InventoryAdjustment
{
	public class MinimumType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_MinimumType]);
			}
		}
		
		public MinimumType(System.Xml.XmlNode init)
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
            eUM = 0,
            eCOST = 1,
            Invalid = -1
        }
	}
}
