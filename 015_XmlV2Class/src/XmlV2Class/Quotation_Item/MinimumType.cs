/*
 * Wraps an XML node as a simple schema value whose two allowed choices are listed in EnumValues.
 */
namespace XmlV2Class.Quotation_Item
{
	using Altova.Types;
	using Altova.Xml;
	

	public class MinimumType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_MinimumType]); }
		}
		#region Constructors
		/// <summary>
		/// The node is handed to TypeBase before member setup runs.
		/// </summary>
		public MinimumType(System.Xml.XmlNode init) : base(init) { 
			instantiateMembers();
		}

			#endregion

		#region "SimpleType Members"

		private void instantiateMembers() {
		}
		#endregion
		/// <summary>
		/// The choices are numbered 0 and 1, and Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eUM = 0,
			eCOST = 1,
			Invalid= -1
		}}
}
