/*
 * Wraps an XML node as one of eight simple schema types, each with a nested enumeration of its
 * allowed values. Every class follows one pattern: the constructor hands the node to
 * Altova.Xml.TypeBase and then runs an empty setup hook. Its static StaticInfo looks up the type's
 * metadata in the shared Pre_Packing_List_TypeInfo.binder type table, using a per-type index
 * constant.
 */
namespace XmlV2Class
{
	namespace Pre_Packing_List
	{
		public class EventType : Altova.Xml.TypeBase
		{

			/// <summary>
			/// The new modifier hides the base class's StaticInfo, and each read builds a fresh
			/// SimpleType around the table entry at _altova_ti_altova_EventType, so two reads give
			/// two distinct objects.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(global::XmlV2Class.Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[global::XmlV2Class.Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_EventType]); } }

			public EventType(System.Xml.XmlNode init)
				: base(init)
			{
				// The hook has no body, so construction adds nothing beyond what base(init) does
				// with the node.
				this.instantiateMembers();
			}
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Members without explicit values number from zero in declaration order, so eDaily is
			/// 0, eWeekly 1 and eMonthly 2, while Invalid is pinned at -1, outside that range.
			/// </summary>
			public enum EnumValues
			{
				eDaily,
				eWeekly,
				eMonthly,
				Invalid = -1
			}
		}

		public class Incoterm : Altova.Xml.TypeBase
		{

			public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(global::XmlV2Class.Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[global::XmlV2Class.Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_Incoterm]); } }

			public Incoterm(System.Xml.XmlNode init)
				: base(init)
			{
				this.instantiateMembers();
			}
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// The nineteen named values run from eCFR at 0 to ePPD at 18, so inserting one in the
			/// middle shifts the integer value of every member after it.
			/// </summary>
			public enum EnumValues
			{
				eCFR,
				eCIF,
				eCIP,
				eCOL,
				eCPT,
				eDAF,
				eDAP,
				eDAT,
				eDDP,
				eDDU,
				eDEQ,
				eDES,
				eEXW,
				eFAS,
				eFCA,
				eFOB,
				eN_A,
				ePPA,
				ePPD,
				Invalid = -1
			}
		}

		public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
		{

			/// <summary>
			/// Works like EventType.StaticInfo but reads the table entry at the
			/// InvoiceAuthorizationStatus index.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(global::XmlV2Class.Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[global::XmlV2Class.Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]); } }

			public InvoiceAuthorizationStatus(System.Xml.XmlNode init)
				: base(init)
			{
				this.instantiateMembers();
			}
			private void instantiateMembers()
			{
			}

			public enum EnumValues
			{
				eAUTHORIZED,
				eREJECTED,
				ePENDING,
				Invalid = -1
			}
		}

		public class InvoiceStatus : Altova.Xml.TypeBase
		{

			public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(global::XmlV2Class.Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[global::XmlV2Class.Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_InvoiceStatus]); } }

			/// <summary>
			/// init goes to the base constructor first, so the hook runs only after the base has
			/// taken the node.
			/// </summary>
			public InvoiceStatus(System.Xml.XmlNode init)
				: base(init)
			{
				this.instantiateMembers();
			}
			private void instantiateMembers()
			{
			}

			public enum EnumValues
			{
				eACTIVE,
				eCLOSED,
				eCANCELED,
				Invalid = -1
			}
		}

		public class InvoiceType : Altova.Xml.TypeBase
		{

			public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(global::XmlV2Class.Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[global::XmlV2Class.Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_InvoiceType]); } }

			public InvoiceType(System.Xml.XmlNode init)
				: base(init)
			{
				this.instantiateMembers();
			}
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// eINVOICE is 0 and eREWORK is 7, and Invalid at -1 stays distinct from all eight.
			/// </summary>
			public enum EnumValues
			{
				eINVOICE,
				eSCM_INVOICE,
				eDEBIT_MEMO,
				eCREDIT_MEMO,
				ePROFORMA,
				ePARTIAL_DELIVERY,
				eVIRTUAL_TRANSFERENCE,
				eREWORK,
				Invalid = -1
			}
		}

		public class ItemType : Altova.Xml.TypeBase
		{

			public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(global::XmlV2Class.Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[global::XmlV2Class.Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_ItemType]); } }

			public ItemType(System.Xml.XmlNode init)
				: base(init)
			{
				this.instantiateMembers();
			}
			private void instantiateMembers()
			{
			}

			public enum EnumValues
			{
				eP,
				eM,
				Invalid = -1
			}
		}

		public class LogMessage : Altova.Xml.TypeBase
		{

			public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(global::XmlV2Class.Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[global::XmlV2Class.Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_LogMessage]); } }

			public LogMessage(System.Xml.XmlNode init)
				: base(init)
			{
				this.instantiateMembers();
			}
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// eERROR is 0, so a default-initialised EnumValues variable reads as eERROR rather
			/// than Invalid.
			/// </summary>
			public enum EnumValues
			{
				eERROR,
				eOK,
				eUSER_PASSWORD_NOT_AUTHORIZED,
				eXML_NOT_VALID,
				Invalid = -1
			}
		}

		public class MeasureType : Altova.Xml.TypeBase
		{

			public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(global::XmlV2Class.Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[global::XmlV2Class.Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_MeasureType]); } }

			public MeasureType(System.Xml.XmlNode init)
				: base(init)
			{
				this.instantiateMembers();
			}
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// The ten named values run from eDISTANCE at 0 to eCHARTER at 9, numbered by
			/// declaration order rather than by any grouping of kinds.
			/// </summary>
			public enum EnumValues
			{
				eDISTANCE,
				eWEIGHT,
				eVOLUME,
				eOTHERS,
				eLENGTH,
				eTIME,
				eCAPACITY,
				eSURFACE,
				eFULL_EQUIPMENT,
				eCHARTER,
				Invalid = -1
			}
		}


	}

}
