/*
 * Wraps one XML node for a simple type held in the binder's type table and declares no accessors
 * of its own.
 */
namespace XmlV2Class.Yard_Reception_Item {
	public class GroupNameType2 : Altova.Xml.TypeBase {
		#region Static StaticInfo property
		/// <summary>
		/// Builds a new SimpleType wrapper on each call.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_GroupNameType2]);
			}
		}
		#endregion Static StaticInfo property
		
		
		public GroupNameType2(System.Xml.XmlNode init)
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
