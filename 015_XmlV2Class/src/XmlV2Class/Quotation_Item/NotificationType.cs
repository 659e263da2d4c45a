/*
 * Wraps an XML node as a simple schema value whose four allowed choices are listed in EnumValues.
 */
namespace XmlV2Class.Quotation_Item
{
	using Altova.Types;
	using Altova.Xml;
	

	public class NotificationType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			// Each read builds a new SimpleType from this class's binder entry.
			get { return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_NotificationType]); }
		}
		#region Constructors
		public NotificationType(System.Xml.XmlNode init) : base(init) { 
			instantiateMembers();
		}

			#endregion

		#region "SimpleType Members"

		private void instantiateMembers() {
		}
		#endregion
		/// <summary>
		/// The choices are numbered 0 to 3, and Invalid is -1 so it cannot collide with them.
		/// </summary>
		public enum EnumValues
		{
			eException = 0,
			eTransaction = 1,
			eInvitation = 2,
			eMessage = 3,
			Invalid= -1
		}}
}
