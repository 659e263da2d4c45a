/*
 * Wraps an XML node as a simple-typed MethodOfValuation value and defines its enumeration;
 * StaticInfo builds a fresh SimpleType over the binder's type entry on each read.
 */
namespace XmlV2Class.InventoryAdjustment
{
	public class MethodOfValuation : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_MethodOfValuation]);
			}
		}
		
		public MethodOfValuation(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		
        /// <summary>
        /// Members are numbered 0 to 13 in declaration order rather than by name, so e3 is 0 and e0
        /// is 1; Invalid is -1, outside that range.
        /// </summary>
        public enum EnumValues : int {
            e3 = 0,
            e0 = 1,
            e1 = 2,
            e2 = 3,
            e4 = 4,
            e5 = 5,
            e6 = 6,
            eTVS = 7,
            eCV = 8,
            eTV = 9,
            eTVI = 10,
            eUPVS = 11,
            eRV = 12,
            eLR = 13,
            Invalid = -1
        }
	}
}
