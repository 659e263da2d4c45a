/*
 * Wraps an XML node of the OrderClassification simple type and defines its two allowed values as
 * an enumeration; the constructor only hands the node to TypeBase, as nothing else is bound.
 */
#pragma warning disable 1591

namespace XmlV2Class.Purchase_Order
{
	/// <summary>
	/// A class representing the &lt;OrderClassification&gt; simple type.
	/// </summary>
	public class OrderClassification : Altova.Xml.TypeBase {
		#region Simple Type accessor "EnumValues"
		/// <summary>
		/// eM is 0 and eS is 1 by declared order, while Invalid is set to -1.
		/// </summary>
		public enum EnumValues : int
		{
			eM,  // M
			eS,  // S
			Invalid = -1
		}
		#endregion

		#region Simple type constructors
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_OrderClassification]);
			}
		}
		
		// Initializing Constructor
		public OrderClassification(System.Xml.XmlNode init) : base (init) 
		{
			instantiateMembers();
		}
		#endregion

		#region element instantiation functions
		private void instantiateMembers() {
		}
		#endregion

		#region GetSchemaVersion
		#endregion
	} // end of XmlV2Class.Purchase_Order.OrderClassification
}; // namespace 

#pragma warning restore 1591
