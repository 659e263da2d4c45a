/*
 * Wraps an XML node as the RouteType simple type, with metadata from the shared binder and six
 * named route values.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;

namespace XmlV2Class.Part_by_Supplier
{
	/// <summary>
    /// Wrapper class for the simple type RouteType.
    /// </summary>
	public class RouteType: Altova.Xml.TypeBase
	{
		#region Meta
        public static new Altova.Xml.Meta.SimpleType/*ie string, ...*/ StaticInfo
        {
            get
            {
                return new Altova.Xml.Meta.SimpleType(XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo.binder.Types[XmlV2Class.Part_by_Supplier.Part_by_Supplier_TypeInfo._altova_ti_altova_RouteType]);
            }
        }
		#endregion

		/// <summary>
		/// The base constructor takes the node; instantiateMembers has an empty body, so no member
		/// objects are created.
		/// </summary>
		public RouteType(System.Xml.XmlNode init) : base(init) {instantiateMembers();}
		private void instantiateMembers()
		{
		}


		#region User types

		#region Enumeration RouteType.EnumValues
		public enum EnumValues
		{
			eDOOR_TO_DOOR,
			eDOOR_TO_PORT__O_,
			eDOOR_TO_PORT__D_,
			ePORT_TO_PORT,
			ePORT__O__TO_DOOR,
			ePORT__D__TO_DOOR,
			/// <summary>
			/// -1 sits outside eDOOR_TO_DOOR (0) through ePORT__D__TO_DOOR (5), which take implicit
			/// values in declaration order.
			/// </summary>
			Invalid = -1
		}
		#endregion
		#endregion
	}
}
