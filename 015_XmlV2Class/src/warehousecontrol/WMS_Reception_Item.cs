namespace XmlV2Class
{
	namespace WMS_Reception_Item
	{
		#region EventType
		public class EventType : global::Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo 
			{
				get 
				{
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_EventType]);
				}
			}
			public EventType(System.Xml.XmlNode init) : base(init)	{
				/* The type info can always be obtained from the binder: binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_EventType] */
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			/// <summary>
			/// Enumeration values for XmlV2Class.WMS_Reception_Item.EventType
			/// </summary>
			public enum EnumValues
			{
				eDaily, //Daily
				eWeekly, //Weekly
				eMonthly, //Monthly
				Invalid = -1,
			};
		}
		#endregion EventType

		#region Incoterm
		public class Incoterm : global::Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo 
			{
				get 
				{
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_Incoterm]);
				}
			}
			public Incoterm(System.Xml.XmlNode init) : base(init)	{
				/* The type info can always be obtained from the binder: binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_Incoterm] */
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			/// <summary>
			/// Enumeration values for XmlV2Class.WMS_Reception_Item.Incoterm
			/// </summary>
			public enum EnumValues
			{
				eCFR, //CFR
				eCIF, //CIF
				eCIP, //CIP
				eCOL, //COL
				eCPT, //CPT
				eDAF, //DAF
				eDAP, //DAP
				eDAT, //DAT
				eDDP, //DDP
				eDDU, //DDU
				eDEQ, //DEQ
				eDES, //DES
				eEXW, //EXW
				eFAS, //FAS
				eFCA, //FCA
				eFOB, //FOB
				eN_A, //N/A
				ePPA, //PPA
				ePPD, //PPD
				Invalid = -1,
			};
		}
		#endregion Incoterm

		#region InvoiceAuthorizationStatus
		public class InvoiceAuthorizationStatus : global::Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo 
			{
				get 
				{
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]);
				}
			}
			public InvoiceAuthorizationStatus(System.Xml.XmlNode init) : base(init)	{
				/* The type info can always be obtained from the binder: binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus] */
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			/// <summary>
			/// Enumeration values for XmlV2Class.WMS_Reception_Item.InvoiceAuthorizationStatus
			/// </summary>
			public enum EnumValues
			{
				eAUTHORIZED, //AUTHORIZED
				eREJECTED, //REJECTED
				ePENDING, //PENDING
				Invalid = -1,
			};
		}
		#endregion InvoiceAuthorizationStatus

		#region InvoiceStatus
		public class InvoiceStatus : global::Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo 
			{
				get 
				{
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_InvoiceStatus]);
				}
			}
			public InvoiceStatus(System.Xml.XmlNode init) : base(init)	{
				/* The type info can always be obtained from the binder: binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_InvoiceStatus] */
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			/// <summary>
			/// Enumeration values for XmlV2Class.WMS_Reception_Item.InvoiceStatus
			/// </summary>
			public enum EnumValues
			{
				eACTIVE, //ACTIVE
				eCLOSED, //CLOSED
				eCANCELED, //CANCELED
				Invalid = -1,
			};
		}
		#endregion InvoiceStatus

		#region InvoiceType
		public class InvoiceType : global::Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo 
			{
				get 
				{
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_InvoiceType]);
				}
			}
			public InvoiceType(System.Xml.XmlNode init) : base(init)	{
				/* The type info can always be obtained from the binder: binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_InvoiceType] */
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			/// <summary>
			/// Enumeration values for XmlV2Class.WMS_Reception_Item.InvoiceType
			/// </summary>
			public enum EnumValues
			{
				eINVOICE, //INVOICE
				eSCM_INVOICE, //SCM-INVOICE
				eDEBIT_MEMO, //DEBIT-MEMO
				eCREDIT_MEMO, //CREDIT-MEMO
				ePROFORMA, //PROFORMA
				ePARTIAL_DELIVERY, //PARTIAL-DELIVERY
				eVIRTUAL_TRANSFERENCE, //VIRTUAL-TRANSFERENCE
				eREWORK, //REWORK
				Invalid = -1,
			};
		}
		#endregion InvoiceType

		#region ItemType
		public class ItemType : global::Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo 
			{
				get 
				{
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_ItemType]);
				}
			}
			public ItemType(System.Xml.XmlNode init) : base(init)	{
				/* The type info can always be obtained from the binder: binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_ItemType] */
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			/// <summary>
			/// Enumeration values for XmlV2Class.WMS_Reception_Item.ItemType
			/// </summary>
			public enum EnumValues
			{
				eP, //P
				eM, //M
				Invalid = -1,
			};
		}
		#endregion ItemType
	}
}
