/*
 * Holds an XML node as a typed schema value; the constructor hands the node to TypeBase, then runs
 * a member setup that is empty here.
 */
namespace XmlV2Class.Purchase_Order_Item
{
	public class ServiceType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Each read builds a new SimpleType around the binder's entry at this type's index.
			get { return new Altova.Xml.Meta.SimpleType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_ServiceType]); }
		}
		public ServiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#region Types
		public enum EnumValues
		{
			eTRANSPORT,
			eCUSTOMS,
			eSTORAGE,
			eINSURANCE,
			eFINANCIAL,
			eOTHER,
			/// <summary>
			/// Set to -1, so it stays apart from the members above, numbered 0 to 5.
			/// </summary>
			Invalid = -1,
		};
		
		#endregion // Types
	}
}
