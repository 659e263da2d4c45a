/*
 * Wraps an XML node of the OrderType simple type and defines its allowed values as an enumeration;
 * construction only gives the node to TypeBase because no accessors exist.
 */
#pragma warning disable 1591

namespace XmlV2Class.Purchase_Order
{
	/// <summary>
	/// A class representing the &lt;OrderType&gt; simple type.
	/// </summary>
	public class OrderType : Altova.Xml.TypeBase {
		#region Simple Type accessor "EnumValues"
		/// <summary>
		/// Counting from 0 in declared order gives eOPEN 0 and eCLOSED 1, with Invalid fixed at -1.
		/// </summary>
		public enum EnumValues : int
		{
			eOPEN,  // OPEN
			eCLOSED,  // CLOSED
			Invalid = -1
		}
		#endregion

		#region Simple type constructors
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_OrderType]);
			}
		}
		
		// Initializing Constructor
		public OrderType(System.Xml.XmlNode init) : base (init) 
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
	} // end of XmlV2Class.Purchase_Order.OrderType
}; // namespace 

#pragma warning restore 1591
