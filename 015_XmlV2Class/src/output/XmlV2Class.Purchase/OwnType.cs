/*
 * Wraps an XML node of the OwnType simple type and defines its allowed values as an enumeration;
 * the constructor only passes the node to TypeBase, since no members need binding.
 */
#pragma warning disable 1591

namespace XmlV2Class.Purchase_Order
{
	/// <summary>
	/// A class representing the &lt;OwnType&gt; simple type.
	/// </summary>
	public class OwnType : Altova.Xml.TypeBase {
		#region Simple Type accessor "EnumValues"
		/// <summary>
		/// By declared order eOWN is 0 and eTHIRD_PARTIES is 1, and Invalid is set at -1.
		/// </summary>
		public enum EnumValues : int
		{
			eOWN,  // OWN
			eTHIRD_PARTIES,  // THIRD_PARTIES
			Invalid = -1
		}
		#endregion

		#region Simple type constructors
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_OwnType]);
			}
		}
		
		// Initializing Constructor
		public OwnType(System.Xml.XmlNode init) : base (init) 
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
	} // end of XmlV2Class.Purchase_Order.OwnType
}; // namespace 

#pragma warning restore 1591
