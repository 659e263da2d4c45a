/*
 * Wraps an XML node as a schema simple type; StaticInfo gets its metadata from the shared binder,
 * and EnumValues names the permitted values.
 */
namespace XmlV2Class.Purchase_Order_Item
{
	public class ServiceClassification : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_ServiceClassification]); }
		}
		public ServiceClassification(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#region Types
		public enum EnumValues
		{
			eTAXES,
			eFEES,
			eOTHER,
			/// <summary>
			/// Fixed at -1, outside the 0 to 2 range of the members above.
			/// </summary>
			Invalid = -1,
		};
		
		#endregion // Types
	}
}
