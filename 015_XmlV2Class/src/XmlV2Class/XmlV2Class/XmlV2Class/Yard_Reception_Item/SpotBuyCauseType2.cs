/*
 * Wraps one XML node for a simple type listed in the binder's type table, adding nothing to the
 * base class.
 */
namespace XmlV2Class.Yard_Reception_Item {
	public class SpotBuyCauseType2 : Altova.Xml.TypeBase {
		#region Static StaticInfo property
		/// <summary>
		/// Builds a fresh SimpleType from the binder entry each time.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_SpotBuyCauseType2]);
			}
		}
		#endregion Static StaticInfo property
		
		
		public SpotBuyCauseType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		#region Member instatiation
		private void instantiateMembers() {
		}
		#endregion Member instatiation
	

	}
}
