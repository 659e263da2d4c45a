/*
 * Wraps an XML node as the ReleaseOrderType simple type, pairing metadata from the shared binder
 * with an enumeration of three release kinds.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;

namespace XmlV2Class.Part_by_Supplier
{
	/// <summary>
    /// Wrapper class for the simple type ReleaseOrderType.
    /// </summary>
	public class ReleaseOrderType: Altova.Xml.TypeBase
	{
		#region Meta
        public static new Altova.Xml.Meta.SimpleType/*ie string, ...*/ StaticInfo
        {
            get
            {
                // Indexes binder.Types with this type's fixed index and wraps the entry in a fresh
                // SimpleType on every read.
                return new Altova.Xml.Meta.SimpleType(XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Types[XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_ti_altova_ReleaseOrderType]);
            }
        }
		#endregion

		public ReleaseOrderType(System.Xml.XmlNode init) : base(init) {instantiateMembers();}
		private void instantiateMembers()
		{
		}


		#region User types

		#region Enumeration ReleaseOrderType.EnumValues
		public enum EnumValues
		{
			ePurchase_Release,
			eSales_Release,
			eReshipment_Release,
			/// <summary>
			/// -1 stays below ePurchase_Release (0) through eReshipment_Release (2).
			/// </summary>
			Invalid = -1
		}
		#endregion
		#endregion
	}
}
