/*
 * Defines six wrapper classes that each tie a schema simple type to an XML node. Each constructor
 * passes its node to the Altova TypeBase constructor and then calls an empty member setup step, so
 * no child wrappers are built. Each class has a nested EnumValues listing the allowed values,
 * numbered from zero upward, plus Invalid at -1. Each also has a StaticInfo property that looks up
 * that type's metadata in the shared binder table of Yard_Reception_Item_TypeInfo, using a
 * per-type index field.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Yard_Reception_Item
{
	#region EventType Class
	public class EventType : Altova.Xml.TypeBase
	{
		#region Enumeration values
		/// <summary>
		/// Values are numbered in declaration order starting at 0, so eMonthly is 2. Invalid is -1,
		/// so it can never equal a real value.
		/// </summary>
		public enum EnumValues {
			eDaily = 0,
			eWeekly = 1,
			eMonthly = 2,
			Invalid = -1
		};
		#endregion

		/// <summary>
		/// Builds a new SimpleType on every read from the binder's Types entry at this type's
		/// index, so two reads never return the same object reference.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_EventType]); } }

		/// <summary>
		/// The node goes to the base class before instantiateMembers runs, so any member setup
		/// added later can rely on the base already holding the node.
		/// </summary>
		public EventType(System.Xml.XmlNode init): base(init) 
		{
			instantiateMembers();
		}

		/// <summary>
		/// Instantiate a member for each child element *and* child attribute
		/// </summary>
		/// <returns>void</returns>
		private void instantiateMembers()
		{
		}
	}
	#endregion

	#region Incoterm Class
	public class Incoterm : Altova.Xml.TypeBase
	{
		#region Enumeration values
		/// <summary>
		/// Nineteen real values run from 0 through 18. Inserting one in the middle renumbers every
		/// later value, which would change any stored integer codes.
		/// </summary>
		public enum EnumValues {
			eCFR = 0,
			eCIF = 1,
			eCIP = 2,
			eCOL = 3,
			eCPT = 4,
			eDAF = 5,
			eDAP = 6,
			eDAT = 7,
			eDDP = 8,
			eDDU = 9,
			eDEQ = 10,
			eDES = 11,
			eEXW = 12,
			eFAS = 13,
			eFCA = 14,
			eFOB = 15,
			eN_A = 16,
			ePPA = 17,
			ePPD = 18,
			Invalid = -1
		};
		#endregion

		/// <summary>
		/// Uses the same lookup as EventType, keyed by the Incoterm index field.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_Incoterm]); } }

		public Incoterm(System.Xml.XmlNode init): base(init) 
		{
			instantiateMembers();
		}

		/// <summary>
		/// Instantiate a member for each child element *and* child attribute
		/// </summary>
		/// <returns>void</returns>
		private void instantiateMembers()
		{
		}
	}
	#endregion

	#region InvoiceAuthorizationStatus Class
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
	{
		#region Enumeration values
		/// <summary>
		/// Three states numbered 0 to 2, with Invalid at -1 outside that range.
		/// </summary>
		public enum EnumValues {
			eAUTHORIZED = 0,
			eREJECTED = 1,
			ePENDING = 2,
			Invalid = -1
		};
		#endregion

		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]); } }

		public InvoiceAuthorizationStatus(System.Xml.XmlNode init): base(init) 
		{
			instantiateMembers();
		}

		/// <summary>
		/// Instantiate a member for each child element *and* child attribute
		/// </summary>
		/// <returns>void</returns>
		private void instantiateMembers()
		{
		}
	}
	#endregion

	#region InvoiceStatus Class
	public class InvoiceStatus : Altova.Xml.TypeBase
	{
		#region Enumeration values
		public enum EnumValues {
			eACTIVE = 0,
			eCLOSED = 1,
			eCANCELED = 2,
			Invalid = -1
		};
		#endregion

		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_InvoiceStatus]); } }

		public InvoiceStatus(System.Xml.XmlNode init): base(init) 
		{
			instantiateMembers();
		}

		/// <summary>
		/// Instantiate a member for each child element *and* child attribute
		/// </summary>
		/// <returns>void</returns>
		private void instantiateMembers()
		{
		}
	}
	#endregion

	#region InvoiceType Class
	public class InvoiceType : Altova.Xml.TypeBase
	{
		#region Enumeration values
		/// <summary>
		/// Eight values run from 0 through 7, so eREWORK is 7.
		/// </summary>
		public enum EnumValues {
			eINVOICE = 0,
			eSCM_INVOICE = 1,
			eDEBIT_MEMO = 2,
			eCREDIT_MEMO = 3,
			ePROFORMA = 4,
			ePARTIAL_DELIVERY = 5,
			eVIRTUAL_TRANSFERENCE = 6,
			eREWORK = 7,
			Invalid = -1
		};
		#endregion

		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_InvoiceType]); } }

		public InvoiceType(System.Xml.XmlNode init): base(init) 
		{
			instantiateMembers();
		}

		/// <summary>
		/// Instantiate a member for each child element *and* child attribute
		/// </summary>
		/// <returns>void</returns>
		private void instantiateMembers()
		{
		}
	}
	#endregion

	#region ItemType Class
	public class ItemType : Altova.Xml.TypeBase
	{
		#region Enumeration values
		/// <summary>
		/// Only two real values, 0 and 1, plus Invalid at -1.
		/// </summary>
		public enum EnumValues {
			eP = 0,
			eM = 1,
			Invalid = -1
		};
		#endregion

		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_ItemType]); } }

		/// <summary>
		/// Like the other constructors here, this one does no checking of its own. Because member
		/// setup is empty, all node handling is left to the base class.
		/// </summary>
		public ItemType(System.Xml.XmlNode init): base(init) 
		{
			instantiateMembers();
		}

		/// <summary>
		/// Instantiate a member for each child element *and* child attribute
		/// </summary>
		/// <returns>void</returns>
		private void instantiateMembers()
		{
		}
	}
	#endregion
}
