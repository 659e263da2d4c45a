/*
 * Eight wrapper classes give typed access to enumeration-style simple types over XML nodes. Each
 * class pairs an EnumValues enum with a StaticInfo property and a constructor. StaticInfo builds
 * metadata from the shared Pre_Packing_List_Item_TypeInfo.binder table, using that class's own
 * index constant. The constructor hands the node to Altova.Xml.TypeBase and then runs
 * instantiateMembers, which is empty in every class, because these types carry no child elements
 * or attributes.
 */
using Altova;
using Altova.Xml;
using Altova.Types;
using System.Xml;
using XmlV2Class.Pre_Packing_List_Item;

namespace XmlV2Class.Pre_Packing_List_Item
{
	public class EventType : Altova.Xml.TypeBase {
		/// <summary>
		/// Members without an explicit value number from zero in declaration order, so eDaily is 0,
		/// eWeekly 1 and eMonthly 2. Invalid is pinned to -1, outside that range, so adding a
		/// member never shifts it.
		/// </summary>
		public enum EnumValues {
			eDaily,
			eWeekly,
			eMonthly,
			Invalid = -1,
		};

		/// <summary>
		/// Each read builds a new SimpleType around the binder entry, so two reads return different
		/// wrapper objects over the same type metadata.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_EventType]);
			}
		}

		/// <summary>
		/// base(init) runs first, so the node is already held by TypeBase when instantiateMembers
		/// is called.
		/// </summary>
		public EventType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		/// <summary>
		/// Empty because the type has no members to bind; any member wiring added here runs after
		/// the base constructor.
		/// </summary>
		private void instantiateMembers() {
		}

	}
}
namespace XmlV2Class.Pre_Packing_List_Item
{
	public class Incoterm : Altova.Xml.TypeBase {
		/// <summary>
		/// With nineteen implicitly numbered members, values run from eCFR at 0 to ePPD at 18, with
		/// Invalid at -1.
		/// </summary>
		public enum EnumValues {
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
			Invalid = -1,
		};

		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				// The index constant must match this type's entry in the binder table, or
				// StaticInfo describes a different type.
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_Incoterm]);
			}
		}

		public Incoterm(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}

	}
}
namespace XmlV2Class.Pre_Packing_List_Item
{
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase {
		/// <summary>
		/// eAUTHORIZED is 0, eREJECTED 1 and ePENDING 2, with Invalid at -1.
		/// </summary>
		public enum EnumValues {
			eAUTHORIZED,
			eREJECTED,
			ePENDING,
			Invalid = -1,
		};

		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]);
			}
		}

		public InvoiceAuthorizationStatus(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}

	}
}
namespace XmlV2Class.Pre_Packing_List_Item
{
	public class InvoiceStatus : Altova.Xml.TypeBase {
		/// <summary>
		/// eACTIVE is 0, eCLOSED 1 and eCANCELED 2, with Invalid at -1.
		/// </summary>
		public enum EnumValues {
			eACTIVE,
			eCLOSED,
			eCANCELED,
			Invalid = -1,
		};

		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_InvoiceStatus]);
			}
		}

		public InvoiceStatus(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}

	}
}
namespace XmlV2Class.Pre_Packing_List_Item
{
	public class InvoiceType : Altova.Xml.TypeBase {
		/// <summary>
		/// Values follow declaration order from eINVOICE at 0 to eREWORK at 7, so reordering
		/// members changes their numbers.
		/// </summary>
		public enum EnumValues {
			eINVOICE,
			eSCM_INVOICE,
			eDEBIT_MEMO,
			eCREDIT_MEMO,
			ePROFORMA,
			ePARTIAL_DELIVERY,
			eVIRTUAL_TRANSFERENCE,
			eREWORK,
			Invalid = -1,
		};

		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_InvoiceType]);
			}
		}

		public InvoiceType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}

	}
}
namespace XmlV2Class.Pre_Packing_List_Item
{
	public class ItemType : Altova.Xml.TypeBase {
		/// <summary>
		/// eP is 0 and eM is 1, with Invalid at -1.
		/// </summary>
		public enum EnumValues {
			eP,
			eM,
			Invalid = -1,
		};

		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_ItemType]);
			}
		}

		public ItemType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}

	}
}
namespace XmlV2Class.Pre_Packing_List_Item
{
	public class LogMessage : Altova.Xml.TypeBase {
		/// <summary>
		/// eERROR is 0, eOK 1, eUSER_PASSWORD_NOT_AUTHORIZED 2 and eXML_NOT_VALID 3, with Invalid
		/// at -1.
		/// </summary>
		public enum EnumValues {
			eERROR,
			eOK,
			eUSER_PASSWORD_NOT_AUTHORIZED,
			eXML_NOT_VALID,
			Invalid = -1,
		};

		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_LogMessage]);
			}
		}

		public LogMessage(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}

	}
}
namespace XmlV2Class.Pre_Packing_List_Item
{
	public class MeasureType : Altova.Xml.TypeBase {
		/// <summary>
		/// Ten members run from eDISTANCE at 0 to eCHARTER at 9, with Invalid at -1.
		/// </summary>
		public enum EnumValues {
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
			Invalid = -1,
		};

		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_MeasureType]);
			}
		}

		public MeasureType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}

	}
}
