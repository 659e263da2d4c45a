/*
 * Wraps an XML node as a simple schema value with two choices, open and closed, listed in
 * EnumValues.
 */
namespace XmlV2Class.Quotation_Item
{
	using Altova.Types;
	using Altova.Xml;
	

	public class OrderType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_OrderType]); }
		}
		#region Constructors
		/// <summary>
		/// The base class takes the node before member setup runs.
		/// </summary>
		public OrderType(System.Xml.XmlNode init) : base(init) { 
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
			eOpen = 0,
			eClosed = 1,
			Invalid= -1
		}}
}
