/*
 * Wraps an XML node as a simple schema value with two allowed choices, listed in EnumValues.
 */
namespace XmlV2Class.Quotation_Item
{
	using Altova.Types;
	using Altova.Xml;
	

	public class OwnType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			// Each read builds a new SimpleType from this class's binder entry.
			get { return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_OwnType]); }
		}
		#region Constructors
		public OwnType(System.Xml.XmlNode init) : base(init) { 
			instantiateMembers();
		}

			#endregion

		#region "SimpleType Members"

		private void instantiateMembers() {
		}
		#endregion
		/// <summary>
		/// The choices are numbered 0 and 1, and Invalid is -1 so it sits outside them.
		/// </summary>
		public enum EnumValues
		{
			eOwn = 0,
			eThird_Parties = 1,
			Invalid= -1
		}}
}
