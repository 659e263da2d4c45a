namespace XmlV2Class.Pre_Packing_List
{
	using Altova.Xml;

	/// <summary>
	/// Altova Schema type "ServiceType".
	/// </summary>
	public class ServiceType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Gets the StaticInfo.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceType"/> class.
		/// </summary>
		public ServiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Enumeration values for Altova Schema type "ServiceType".
		/// </summary>
	    public enum EnumValues
	    {	
			/// <summary>
			/// Enumeration value "TRANSPORT".
			/// </summary>
			eTRANSPORT = 0,	

			/// <summary>
			/// Enumeration value "CUSTOMS".
			/// </summary>
			eCUSTOMS = 1,	

			/// <summary>
			/// Enumeration value "STORAGE".
			/// </summary>
			eSTORAGE = 2,	

			/// <summary>
			/// Enumeration value "INSURANCE".
			/// </summary>
			eINSURANCE = 3,	

			/// <summary>
			/// Enumeration value "FINANCIAL".
			/// </summary>
			eFINANCIAL = 4,	

			/// <summary>
			/// Enumeration value "OTHER".
			/// </summary>
			eOTHER = 5,	
			Invalid = -1 // not initialized, empty, or not existing

	    }	// EnumValues
	}	// ServiceType
}
