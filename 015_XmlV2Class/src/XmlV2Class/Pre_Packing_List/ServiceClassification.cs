namespace XmlV2Class.Pre_Packing_List
{
	using Altova.Xml;

	/// <summary>
	/// Altova Schema type "ServiceClassification".
	/// </summary>
	public class ServiceClassification : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Gets the StaticInfo.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ServiceClassification]);
			}
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceClassification"/> class.
		/// </summary>
		public ServiceClassification(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Enumeration values for Altova Schema type "ServiceClassification".
		/// </summary>
	    public enum EnumValues
	    {	
			/// <summary>
			/// Enumeration value "TAXES".
			/// </summary>
			eTAXES = 0,	

			/// <summary>
			/// Enumeration value "FEES".
			/// </summary>
			eFEES = 1,	

			/// <summary>
			/// Enumeration value "OTHER".
			/// </summary>
			eOTHER = 2,	
			Invalid = -1 // not initialized, empty, or not existing

	    }	// EnumValues
	}	// ServiceClassification
}
