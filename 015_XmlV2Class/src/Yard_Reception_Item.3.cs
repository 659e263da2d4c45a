/*
 * Wraps XML nodes as two simple types, each with a static accessor for its metadata in the shared
 * binder's type table. Each type also has an enum of its allowed values, with Invalid set to -1.
 */
using Altova.Types;

namespace XmlV2Class.Yard_Reception_Item
{
	public class ServiceClassification : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				// Builds a new SimpleType wrapper on every access, from the binder's Types entry
				// at this class's index.
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_ServiceClassification]);
			}
		}
		#region Constructors and Destructors
		
		public ServiceClassification(System.Xml.XmlNode init)
			: base(init)
		{	
			// instantiateMembers has no body, so construction only hands the node to the base
			// class.
			instantiateMembers();
		}

		#endregion // Constructors and Destructors
		
		#region Enumeration EnumValues

		public enum EnumValues
		{
			
			eTAXES = 0,	// TAXES
			eFEES = 1,	// FEES
			eOTHER = 2,	// OTHER
			
			/// <summary>
			/// Invalid is -1, below the named values 0 to 2.
			/// </summary>
			Invalid = -1
		}

		#endregion

		

		#region Common Attributes and Elements
		private void instantiateMembers()
		{
		}


		#endregion // Common Attributes and Elements
		
	}
}
namespace XmlV2Class.Yard_Reception_Item
{
	public class ServiceType : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				// Reads the same binder table, at the ServiceType index.
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}
		#region Constructors and Destructors
		
		public ServiceType(System.Xml.XmlNode init)
			: base(init)
		{	
			instantiateMembers();
		}

		#endregion // Constructors and Destructors
		
		#region Enumeration EnumValues

		public enum EnumValues
		{
			
			eTRANSPORT = 0,	// TRANSPORT
			eCUSTOMS = 1,	// CUSTOMS
			eSTORAGE = 2,	// STORAGE
			eINSURANCE = 3,	// INSURANCE
			eFINANCIAL = 4,	// FINANCIAL
			eOTHER = 5,	// OTHER
			
			/// <summary>
			/// Invalid is -1, below the named values 0 to 5.
			/// </summary>
			Invalid = -1
		}

		#endregion

		

		#region Common Attributes and Elements
		private void instantiateMembers()
		{
		}


		#endregion // Common Attributes and Elements
		
	}
}
