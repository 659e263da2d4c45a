using System.Xml;
using System.Collections.Generic;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Transaction
{
	public class ChargeType : Altova.Xml.TypeBase
	{	
	
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_ChargeType]);
			}
		}
	
		public ChargeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		
		public enum EnumValues
		{
			
			eAIR = 0, // Air
			eBLK = 1, // Break Lot/Consolidated
			eBBK = 2, // Breakbulk
			eLSE2 = 3, // Consolidated Lots
			eULD = 4, // Containerized
			eLQD = 5, // Liquid
			eMAI = 6, // Mail
			eOBC = 7, // Non-containerized Cargo and Break Lot
			eUNA = 8, // Other
			eOTH = 9, // Other
			eCHA = 10, // Charter
			eFTL = 11, // Full Trailer Loads, Container Loads
			eLTL = 12, // Less Than Truckload
			eFER = 13, // Ferry
			eCON = 14, // Conventional Ocean Freight
			eCOM = 15, // Commercial
			eFCL = 16, // Full Container Load
			eLCL = 17, // Less Than Container Load
			eCLR = 18, // Land Bridge (Used for transportation between the United States and Canada and transportation between Canada and the US.)
			eFCR = 19, // Container Train (Ship Usage)
			Invalid = -1
		};
	}
}
namespace XmlV2Class.Transaction
{
	public class CompanyKind : Altova.Xml.TypeBase
	{	
	
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_CompanyKind]);
			}
		}
	
		public CompanyKind(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		
		public enum EnumValues
		{
			
			ePRODUCER = 0, // Producer
			eSERVICES = 1, // Supplier, no merchandise handling
			eTRADER = 2, // Trading company
			eTRADER_PRODUCER = 3, // Trading company and a producer
			Invalid = -1
		};
	}
}
namespace XmlV2Class.Transaction
{
	public class CostType : Altova.Xml.TypeBase
	{	
	
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_CostType]);
			}
		}
	
		public CostType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		
		public enum EnumValues
		{
			
			ePER = 0, // Inherent in Price
			eFLAT = 1, // Separate
			Invalid = -1
		};
	}
}
namespace XmlV2Class.Transaction
{
	public class DocumentType : Altova.Xml.TypeBase
	{	
	
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_DocumentType]);
			}
		}
	
		public DocumentType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		
		public enum EnumValues
		{
			
			ePQU = 0, // Request for Quote
			eLPO = 1, // Letter of Offer
			ePOR = 2, // Purchase Order
			ePRE = 3, // Commercial Invoice
			eMMI = 4, // Manifest Information to NHTSA
			ePIN = 5, // Packing List
			eTDO = 6, // Way Bill / Transport Instruction
			eCRE = 7, // Container Release
			eYRE = 8, // Release Container to Yard
			eWRE = 9, // Release Container to Wharf/Terminal
			eLBI = 10, // Labour Input and Reference Data
			eGALDARIO = 11, // Import and Export Data Reporting
			eCOR = 12, // Customs Release Order
			eSOR = 13, // Service Order
			eSEI = 14, // Services Invoice
			eSER = 15, // Service Completion Report
			Invalid = -1
		};
	}
}
namespace XmlV2Class.Transaction
{
	public class EventType : Altova.Xml.TypeBase
	{	
	
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_EventType]);
			}
		}
	
		public EventType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		
		public enum EnumValues
		{
			
			eDAILY = 0, // Transmit data daily around 2pm
			eWEEKLY = 1, // Transmit data weekly; default end of day Friday
			eMONTHLY = 2, // Transmit data monthly on last day of the month
			Invalid = -1
		};
	}
}
