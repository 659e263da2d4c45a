/*
 * Wraps an XML node as the RelationType simple type; StaticInfo looks up its metadata and
 * EnumValues lists its two named values.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;

namespace XmlV2Class.Part_by_Supplier
{
	/// <summary>
    /// Wrapper class for the simple type RelationType.
    /// </summary>
	public class RelationType: Altova.Xml.TypeBase
	{
		#region Meta
        public static new Altova.Xml.Meta.SimpleType/*ie string, ...*/ StaticInfo
        {
            get
            {
                return new Altova.Xml.Meta.SimpleType(XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Types[XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_ti_altova_RelationType]);
            }
        }
		#endregion

		/// <summary>
		/// Passes the node to the base wrapper; instantiateMembers then runs with an empty body, so
		/// no member fields are set.
		/// </summary>
		public RelationType(System.Xml.XmlNode init) : base(init) {instantiateMembers();}
		private void instantiateMembers()
		{
		}


		#region User types

		#region Enumeration RelationType.EnumValues
		public enum EnumValues
		{
			eCLIENT,
			eSUPPLIER,
			/// <summary>
			/// The explicit -1 lies outside eCLIENT (0) and eSUPPLIER (1).
			/// </summary>
			Invalid = -1
		}
		#endregion
		#endregion
	}
}
