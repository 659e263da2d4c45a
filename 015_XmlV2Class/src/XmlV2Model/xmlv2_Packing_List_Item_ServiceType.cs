/*
 * Wraps an XML node as a simple-type value limited to six kinds of service, with metadata taken
 * from the shared type-info binder.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Packing_List_Item
{
	public class ServiceType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eTRANSPORT, // "Transport"
			eCUSTOMS, // "Customs"
			eSTORAGE, // "Storage"
			eINSURANCE, // "Insurance"
			eFINANCIAL, // "Financial"
			eOTHER, // "Other"
			Invalid = -1
		}
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
            {
                // Each access builds a new SimpleType wrapper around the binder's entry for this
                // type, so separate calls never return the same instance.
                return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}

		#region Constructors and Destructors
		public ServiceType(System.Xml.XmlNode init) : base (init)
		{
			InstantiateMembers();
		}
		#endregion // Constructors and Destructors
		
		#region Methods
        private void InstantiateMembers()
        {
        }
		#endregion // Methods
	}
}
