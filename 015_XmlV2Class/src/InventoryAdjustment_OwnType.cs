/*
 * Wraps an XML node as a simple-typed OwnType value; instantiateMembers creates nothing, and
 * StaticInfo builds a new SimpleType on each read.
 */
namespace XmlV2Class.InventoryAdjustment
{
	public class OwnType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_OwnType]);
			}
		}
		
		public OwnType(System.Xml.XmlNode init)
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
            eOWN = 0,
            eTHIRD_PARTIES = 1,
            Invalid = -1
        }
	}
}
