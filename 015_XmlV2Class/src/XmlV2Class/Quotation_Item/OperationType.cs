/*
 * Wraps an XML node as a simple schema value with two allowed choices, listed in EnumValues.
 */
namespace XmlV2Class.Quotation_Item
{
	using Altova.Types;
	using Altova.Xml;
	

	public class OperationType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_OperationType]); }
		}
		#region Constructors
		/// <summary>
		/// TypeBase takes the node first, and member setup runs afterwards.
		/// </summary>
		public OperationType(System.Xml.XmlNode init) : base(init) { 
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
			eI = 0,
			eE = 1,
			Invalid= -1
		}}
}
