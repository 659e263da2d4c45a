#pragma warning disable 1591

namespace XmlV2Class.Purchase_Order
{
	/// <summary>
	/// A class representing the &lt;MethodOfValuation&gt; simple type.
	/// </summary>
	public class MethodOfValuation : Altova.Xml.TypeBase {
		#region Simple Type accessor "EnumValues"
		public enum EnumValues : int
		{
			eTVS,  // TVS
			eCV,  // CV
			eTV,  // TV
			eTVI,  // TVI
			eUPVS,  // UPVS
			eRV,  // RV
			eLR,  // LR
			Invalid = -1
		}
		#endregion

		#region Simple type constructors
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_MethodOfValuation]);
			}
		}
		
		// Initializing Constructor
		public MethodOfValuation(System.Xml.XmlNode init) : base (init) 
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
	} // end of XmlV2Class.Purchase_Order.MethodOfValuation
}; // namespace 

#pragma warning restore 1591
