/*
 * Wraps an XML node as a simple schema value whose two allowed choices are listed in EnumValues.
 */
namespace XmlV2Class.Quotation_Item
{
	using Altova.Types;
	using Altova.Xml;
	

	public class OrderClassification : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			// Each read builds a new SimpleType from the binder's entry at this class's index.
			get { return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_OrderClassification]); }
		}
		#region Constructors
		public OrderClassification(System.Xml.XmlNode init) : base(init) { 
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
			eM = 0,
			eS = 1,
			Invalid= -1
		}}
}
