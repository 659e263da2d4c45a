using Altova.Xml;

namespace XmlV2Class
{
	namespace ShippingNotice
	{
		/// <summary>
		/// Detect and codify event of daily, weekly or monthly value
		/// </summary>
		public class EventType : TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_EventType]);
				}
			}
		
			public enum EnumValues
			{
				/// <summary>
				/// Detect and codify event of daily value
				/// </summary>
				eDAILY,
				/// <summary>
				/// Detect and codify event of weekly value
				/// </summary>
				eWEEKLY,
				/// <summary>
				/// Detect and codify event of monthly value
				/// </summary>
				eMONTHLY,
				Invalid = -1
			};
		
			public EventType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
			
			private void instantiateMembers()
			{
			
			}

		}
		
		/// <summary>
		/// Allowance or charge code for telecommunications and transport
		/// </summary>
		public class FeesTypes : TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_FeesTypes]);
				}
			}
		
			public enum EnumValues
			{
				/// <summary>
				/// Telecommunications and transport
				/// </summary>
				e1,
				/// <summary>
				/// Bedding and packaging materials
				/// </summary>
				e2,
				/// <summary>
				/// Customs duty/clearance
				/// </summary>
				e3,
				/// <summary>
				/// Duty
				/// </summary>
				e4,
				/// <summary>
				/// Customs duty/tax extract
				/// </summary>
				e5,
				/// <summary>
				/// Packaging
				/// </summary>
				e6,
				/// <summary>
				/// Special declaration
				/// </summary>
				e7,
				/// <summary>
				/// Storage duties
				/// </summary>
				e9,
				/// <summary>
				/// Warehouse clearance expenses
				/// </summary>
				e11,
				/// <summary>
				/// Port storage duties
				/// </summary>
				e12,
				/// <summary>
				/// Special expenses
				/// </summary>
				e13,
				/// <summary>
				/// Import duties
				/// </summary>
				e14,
				/// <summary>
				/// Electrical/electronic waste recovery fee
				/// </summary>
				e15,
				/// <summary>
				/// Municipality solid waste fee
				/// </summary>
				e16,
				/// <summary>
				/// Insurance
				/// </summary>
				e17,
				/// <summary>
				/// Social fund
				/// </summary>
				e18,
				/// <summary>
				/// Internet taxes
				/// </summary>
				e19,
				/// <summary>
				/// Other charges
				/// </summary>
				e20,
				/// <summary>
				/// Preferential Tariff - fared table
				/// </summary>
				e21,
				/// <summary>
				/// Other adjustments
				/// </summary>
				e50,
				Invalid = -1
			};
		
			public FeesTypes(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
			
			private void instantiateMembers()
			{
			
			}

		}
		
		/// <summary>
		/// Type of cargo destination
		/// </summary>
		public class GoodsDestination : TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_GoodsDestination]);
				}
			}
		
			public enum EnumValues
			{
				/// <summary>
				/// CFS
				/// </summary>
				e1,
				/// <summary>
				/// Warehouse
				/// </summary>
				e2,
				/// <summary>
				/// Door
				/// </summary>
				e3,
				/// <summary>
				/// Exhibition - Borrow
				/// </summary>
				e5,
				/// <summary>
				/// Consolidation Center
				/// </summary>
				e6,
				/// <summary>
				/// Port
				/// </summary>
				e7,
				/// <summary>
				/// Public cargo
				/// </summary>
				e8,
				/// <summary>
				/// Public warehouse
				/// </summary>
				e9,
				/// <summary>
				/// Exhibition - purchase
				/// </summary>
				e10,
				Invalid = -1
			};
		
			public GoodsDestination(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
			
			private void instantiateMembers()
			{
			
			}

		}
		
		/// <summary>
		/// Identifier Codes are assigned for unambiguous reference to the NAME AND ADDRESS for the party concerned.
		/// </summary>
		public class IdentifierType : TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_IdentifierType]);
				}
			}
		
			public enum EnumValues
			{
				/// <summary>
				/// Authorised economic operator (AEO)
				/// </summary>
				eAE,
				/// <summary>
				/// Financial institution
				/// </summary>
				eAF,
				/// <summary>
				/// Buyer&lt;br/&gt;EWM/GS1 Identification Key (GLN) for Buyer&lt;br/&gt;EWM/GS1 Identification Global Trade Item Number (GTIN) for Buyer &lt;br/&gt;National Tax Number
				/// </summary>
				eX3,
				/// <summary>
				/// Applicant
				/// </summary>
				eAG,
				/// <summary>
				/// Insurance company
				/// </summary>
				eAI,
				/// <summary>
				/// Collecting bank
				/// </summary>
				eAL,
				/// <summary>
				/// Approval number
				/// </summary>
				eAP,
				/// <summary>
				/// Additional recipient
				/// </summary>
				eAR,
				/// <summary>
				/// Issuing bank
				/// </summary>
				eAT,
				/// <summary>
				/// buyer
				/// </summary>
				eCC,
				/// <summary>
				/// Citizen/citizen of world
				/// </summary>
				eCE,
				/// <summary>
				/// Carnet file number
				/// </summary>
				eCF,
				/// <summary>
				/// cosupplier number
				/// </summary>
				eCR,
				/// <summary>
				/// Certificate of origin
				/// </summary>
				eCS,
				/// <summary>
				/// Consignor
				/// </summary>
				eC5,
				/// <summary>
				/// English/literal English noun for CI/DI annual file number
				/// </summary>
				eC9,
				/// <summary>
				/// Declaration number
				/// </summary>
				eDD,
				/// <summary>
				/// Drawee
				/// </summary>
				eDE,
				/// <summary>
				/// In Bond Consignee
				/// </summary>
				eDN,
				/// <summary>
				/// Drafter
				/// </summary>
				eDT,
				/// <summary>
				/// Endorser
				/// </summary>
				eNE,
				/// <summary>
				/// Importer client code (CPC)
				/// </summary>
				eDU,
				/// <summary>
				/// Consignee of pool conveyance
				/// </summary>
				eNC,
				/// <summary>
				/// Manufacturers
				/// </summary>
				eEA,
				/// <summary>
				/// Reexporter
				/// </summary>
				eEB,
				/// <summary>
				/// Seller (biller)
				/// </summary>
				eTL,
				/// <summary>
				/// Prohibition of licensing number
				/// </summary>
				eEM,
				/// <summary>
				/// Input manufacturer number
				/// </summary>
				eTI,
				/// <summary>
				/// Endorsee
				/// </summary>
				eTF,
				/// <summary>
				/// Connecting carrier
				/// </summary>
				eNA,
				/// <summary>
				/// Cotrustor
				/// </summary>
				eTC,
				/// <summary>
				/// Possessor
				/// </summary>
				eEN,
				/// <summary>
				/// Special exemption program number
				/// </summary>
				eM7,
				/// <summary>
				/// Preferential trade arrangement number
				/// </summary>
				eEP,
				/// <summary>
				/// Trustor (seller)
				/// </summary>
				eSU,
				/// <summary>
				/// Exciter
				/// </summary>
				eES,
				/// <summary>
				/// Alternate evidence
				/// </summary>
				eM3,
				/// <summary>
				/// Postal remitter
				/// </summary>
				eST,
				/// <summary>
				/// Negotiating bank
				/// </summary>
				eNS,
				/// <summary>
				/// Ship’s inquiry
				/// </summary>
				eRI,
				/// <summary>
				/// Passport number
				/// </summary>
				ePX,
				/// <summary>
				/// Personal importer license
				/// </summary>
				ePS,
				/// <summary>
				/// Preference program number
				/// </summary>
				ePP,
				/// <summary>
				/// Production location code
				/// </summary>
				ePC,
				/// <summary>
				/// Product disclosure number
				/// </summary>
				ePD,
				/// <summary>
				/// Permit reserve certificate
				/// </summary>
				eRC,
				/// <summary>
				/// Paying bank
				/// </summary>
				ePE,
				/// <summary>
				/// Processor
				/// </summary>
				ePF,
				/// <summary>
				/// Producer
				/// </summary>
				ePM,
				/// <summary>
				/// Receiving bank
				/// </summary>
				ePR,
				/// <summary>
				/// Running bank
				/// </summary>
				ePT,
				/// <summary>
				/// Permission number
				/// </summary>
				ePZ,
				/// <summary>
				/// REMIC issuer
				/// </summary>
				eRA,
				/// <summary>
				/// Drawer of draft
				/// </summary>
				eRD,
				/// <summary>
				/// Registrant issuer number
				/// </summary>
				eRE,
				/// <summary>
				/// Receiving carrier
				/// </summary>
				eRF,
				/// <summary>
				/// Registration number
				/// </summary>
				eRM,
				/// <summary>
				/// Register’s inquiry
				/// </summary>
				eRO,
				/// <summary>
				/// Returners
				/// </summary>
				eRS,
				/// <summary>
				/// Remitting bank
				/// </summary>
				eRT,
				/// <summary>
				/// Furtherance sales partner
				/// </summary>
				eSF,
				/// <summary>
				/// Ship-to-you account number
				/// </summary>
				eSH,
				/// <summary>
				/// Telex
				/// </summary>
				eTP,
				/// <summary>
				/// Trade card holder number
				/// </summary>
				eTR,
				/// <summary>
				/// Classifier
				/// </summary>
				eUM,
				/// <summary>
				/// Userid
				/// </summary>
				eUP,
				/// <summary>
				/// Broker
				/// </summary>
				eVD,
				/// <summary>
				/// Ship-from-you account number
				/// </summary>
				eVN,
				/// <summary>
				/// Importer number
				/// </summary>
				eV1,
				/// <summary>
				/// Individual writing this item number
				/// </summary>
				eV4,
				/// <summary>
				/// Mail pickup point number
				/// </summary>
				eV5,
				/// <summary>
				/// Exporter
				/// </summary>
				eXP,
				/// <summary>
				/// Exporter number
				/// </summary>
				eX1,
				/// <summary>
				/// Scope
				/// </summary>
				eX2,
				/// <summary>
				/// Local forwarder
				/// </summary>
				eZC,
				/// <summary>
				/// Consignee of overland transportation
				/// </summary>
				eEV,
				/// <summary>
				/// Expanse
				/// </summary>
				eEX,
				/// <summary>
				/// Facial name and address
				/// </summary>
				eFE,
				/// <summary>
				/// Final recipient
				/// </summary>
				eFI,
				/// <summary>
				/// Ultimate consignee
				/// </summary>
				eFR,
				/// <summary>
				/// Declarer
				/// </summary>
				eFV,
				/// <summary>
				/// Collector
				/// </summary>
				eGA,
				/// <summary>
				/// Co application
				/// </summary>
				eHO,
				/// <summary>
				/// Invoicer
				/// </summary>
				eIC,
				/// <summary>
				/// Importer
				/// </summary>
				eID,
				/// <summary>
				/// Freight forwarder
				/// </summary>
				eIF,
				/// <summary>
				/// Intermediary
				/// </summary>
				eIM,
				/// <summary>
				/// Title holder
				/// </summary>
				eIN,
				/// <summary>
				/// Issuing carrier
				/// </summary>
				eIR,
				/// <summary>
				/// Issuer
				/// </summary>
				eIS,
				/// <summary>
				/// Debtor
				/// </summary>
				eLD,
				/// <summary>
				/// Request No. local system temporary
				/// </summary>
				eLR,
				/// <summary>
				/// Party in possession of full operative records on shipment
				/// </summary>
				eMD,
				/// <summary>
				/// Multilateral development bank
				/// </summary>
				eME,
				/// <summary>
				/// Manifester
				/// </summary>
				eMI,
				/// <summary>
				/// Maker of postal shipment
				/// </summary>
				eMJ,
				/// <summary>
				/// Place of Issue
				/// </summary>
				eMQ,
				/// <summary>
				/// Negotiated bank file number
				/// </summary>
				eMS,
				/// <summary>
				/// Vessel agent
				/// </summary>
				eMV,
				/// <summary>
				/// Opening bank
				/// </summary>
				eNT,
				/// <summary>
				/// Connecting carrier
				/// </summary>
				eNZ,
				/// <summary>
				/// port of charge
				/// </summary>
				ePA,
				/// <summary>
				/// Price quote number
				/// </summary>
				ePB,
				/// <summary>
				/// Supplier/Vendor's code
				/// </summary>
				eAC,
				/// <summary>
				/// Consignee
				/// </summary>
				eCS2,
				/// <summary>
				/// Electronic product code
				/// </summary>
				eEB2,
				/// <summary>
				/// Lessee
				/// </summary>
				eEX2,
				/// <summary>
				/// Identification number
				/// </summary>
				eID2,
				/// <summary>
				/// Receiver
				/// </summary>
				eIR2,
				/// <summary>
				/// Information party
				/// </summary>
				eIT,
				/// <summary>
				/// Mill product import number
				/// </summary>
				eMI2,
				/// <summary>
				/// Product code
				/// </summary>
				eMP,
				/// <summary>
				/// Endorsement application character
				/// </summary>
				eNE2,
				/// <summary>
				/// Non-suspended collection
				/// </summary>
				eNS2,
				/// <summary>
				/// Process disclosure number
				/// </summary>
				ePD2,
				/// <summary>
				/// Copyright processing number
				/// </summary>
				eUM2,
				/// <summary>
				/// Vendor number
				/// </summary>
				eVP,
				/// <summary>
				/// Country code
				/// </summary>
				eV12,
				/// <summary>
				/// Customs Procedures in Customs Affairs
				/// </summary>
				eC2,
				/// <summary>
				/// Declaration Type
				/// </summary>
				eDT2,
				/// <summary>
				/// Upstream/downstream terminal operator
				/// </summary>
				eHO2,
				/// <summary>
				/// Incoterms
				/// </summary>
				eIN2,
				/// <summary>
				/// Maintenance shop code
				/// </summary>
				eMA,
				/// <summary>
				/// Maintenance shop code
				/// </summary>
				eMI3,
				/// <summary>
				/// Maintenance shop code
				/// </summary>
				eMV2,
				/// <summary>
				/// Final destination code
				/// </summary>
				ePF2,
				/// <summary>
				/// Shipping Bill Type
				/// </summary>
				eSB,
				/// <summary>
				/// Type of Financor Licence/Certificate
				/// </summary>
				eST2,
				/// <summary>
				/// Unified Content Code
				/// </summary>
				eVU,
				/// <summary>
				/// Copyright Management Information
				/// </summary>
				eAI2,
				/// <summary>
				/// Policy holder
				/// </summary>
				eIP,
				/// <summary>
				/// Requested by
				/// </summary>
				eRQ,
				/// <summary>
				/// Tour initiation authority
				/// </summary>
				eTD,
				/// <summary>
				/// Notifier informality payment number
				/// </summary>
				eNS3,
				/// <summary>
				/// Requestor Authorised by
				/// </summary>
				eA3,
				/// <summary>
				/// Person in charge of placing delivery time designation
				/// </summary>
				eDP,
				/// <summary>
				/// New situation claims insurance informant
				/// </summary>
				eDS,
				/// <summary>
				/// Mediator
				/// </summary>
				eSM,
				/// <summary>
				/// Nominee
				/// </summary>
				eNR,
				/// <summary>
				/// Validating Entity
				/// </summary>
				eVF,
				/// <summary>
				/// Entry number
				/// </summary>
				eV6,
				/// <summary>
				/// Consignee's (Drawee) account number
				/// </summary>
				eV7,
				/// <summary>
				/// Consignee's (Drawee) reference number
				/// </summary>
				eV8,
				/// <summary>
				/// Consignor's (drawer) account number
				/// </summary>
				eV9,
				/// <summary>
				/// Pooling identifier
				/// </summary>
				ePI,
				/// <summary>
				/// Identification number
				/// </summary>
				eMID,
				Invalid = -1
			};
		
			public IdentifierType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
			
			private void instantiateMembers()
			{
			
			}

		}
		
		/// <summary>
		/// Incoterms (as defined by the ICC)
		/// </summary>
		public class Incoterm : TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_Incoterm]);
				}
			}
		
			public enum EnumValues
			{
				/// <summary>
				/// Cost and Freight
				/// </summary>
				eCFR,
				/// <summary>
				/// Cost, Insurance and Freight
				/// </summary>
				eCIF,
				/// <summary>
				/// Carriage and Insurance Paid to
				/// </summary>
				eCIP,
				/// <summary>
				/// Loan Agreement for Overseas Contractors of Japan
				/// </summary>
				eCOL,
				/// <summary>
				/// Carriage Paid To
				/// </summary>
				eCPT,
				/// <summary>
				/// Delivered at frontier
				/// </summary>
				eDAF,
				/// <summary>
				/// Delivered at Place
				/// </summary>
				eDAP,
				/// <summary>
				/// Delivered At Terminal
				/// </summary>
				eDAT,
				/// <summary>
				/// Delivered duty Paid
				/// </summary>
				eDDP,
				/// <summary>
				/// Delivered duty unpaid
				/// </summary>
				eDDU,
				/// <summary>
				/// Delivered ex Quay
				/// </summary>
				eDEQ,
				/// <summary>
				/// Delivered ex ship
				/// </summary>
				eDES,
				/// <summary>
				/// Ex works
				/// </summary>
				eEXW,
				/// <summary>
				/// Free alongside ship
				/// </summary>
				eFAS,
				/// <summary>
				/// Free carrier
				/// </summary>
				eFCA,
				/// <summary>
				/// Free on board
				/// </summary>
				eFOB,
				/// <summary>
				/// Not available
				/// </summary>
				eN_A,
				/// <summary>
				/// Duty at port of arrival paid to PPG2
				/// </summary>
				ePPA,
				/// <summary>
				/// Duty at port of departure paid to PPG2
				/// </summary>
				ePPD,
				Invalid = -1
			};
		
			public Incoterm(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
			
			private void instantiateMembers()
			{
			
			}

		}
		
		/// <summary>
		/// Invoice Auth Status Enumeration
		/// </summary>
		public class InvoiceAuthorizationStatus : TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]);
				}
			}
		
			public enum EnumValues
			{
				/// <summary>
				/// Authorized
				/// </summary>
				eAUTHORIZED,
				/// <summary>
				/// Rejected
				/// </summary>
				eREJECTED,
				/// <summary>
				/// Pending
				/// </summary>
				ePENDING,
				Invalid = -1
			};
		
			public InvoiceAuthorizationStatus(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
			
			private void instantiateMembers()
			{
			
			}

		}
		
		/// <summary>
		/// Invoice Status Enumeration
		/// </summary>
		public class InvoiceStatus : TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_InvoiceStatus]);
				}
			}
		
			public enum EnumValues
			{
				/// <summary>
				/// Active
				/// </summary>
				eACTIVE,
				/// <summary>
				/// Closed
				/// </summary>
				eCLOSED,
				/// <summary>
				/// Cancelled
				/// </summary>
				eCANCELED,
				Invalid = -1
			};
		
			public InvoiceStatus(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
			
			private void instantiateMembers()
			{
			
			}

		}
		
		/// <summary>
		/// Invoice Type Enumeration
		/// </summary>
		public class InvoiceType : TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_InvoiceType]);
				}
			}
		
			public enum EnumValues
			{
				/// <summary>
				/// Regular commercial invoice
				/// </summary>
				eINVOICE,
				/// <summary>
				/// Simplified customs invoice
				/// </summary>
				eSCM_INVOICE,
				/// <summary>
				/// Debit memo
				/// </summary>
				eDEBIT_MEMO,
				/// <summary>
				/// Credit memo
				/// </summary>
				eCREDIT_MEMO,
				/// <summary>
				/// Proforma invoice
				/// </summary>
				ePROFORMA,
				/// <summary>
				/// Partial delivery invoice
				/// </summary>
				ePARTIAL_DELIVERY,
				/// <summary>
				/// Virtual transferencia invoice
				/// </summary>
				eVIRTUAL_TRANSFERENCE,
				/// <summary>
				/// Invoice associated with rework operation
				/// </summary>
				eREWORK,
				Invalid = -1
			};
		
			public InvoiceType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
			
			private void instantiateMembers()
			{
			
			}

		}
		
		/// <summary>
		/// Item Type Enumeration
		/// </summary>
		public class ItemType : TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_ItemType]);
				}
			}
		
			public enum EnumValues
			{
				/// <summary>
				/// Product
				/// </summary>
				eP,
				/// <summary>
				/// Material
				/// </summary>
				eM,
				Invalid = -1
			};
		
			public ItemType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
			
			private void instantiateMembers()
			{
			
			}

		}
		
		/// <summary>
		/// Kind of location
		/// </summary>
		public class LocationType : TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_LocationType]);
				}
			}
		
			public enum EnumValues
			{
				/// <summary>
				/// Final destination (customers or warehouse)
				/// </summary>
				eFOR,
				/// <summary>
				/// Customs port
				/// </summary>
				eCOM,
				/// <summary>
				/// elating to a warehouse
				/// </summary>
				eWDC,
				/// <summary>
				/// Consolidation Center is the location where it is able to consolidate the
				/// </summary>
				eCBW,
				/// <summary>
				/// Mixed cargo
				/// </summary>
				eMIX,
				/// <summary>
				/// Relating to the TCL
				/// </summary>
				eTCL,
				/// <summary>
				/// Relating to the customer
				/// </summary>
				eCLI,
				/// <summary>
				/// Supplier requesting the element
				/// </summary>
				eSUP,
				/// <summary>
				/// Customs (DU Code)
				/// </summary>
				eCUS,
				Invalid = -1
			};
		
			public LocationType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
			
			private void instantiateMembers()
			{
			
			}

		}
		
	}
}
