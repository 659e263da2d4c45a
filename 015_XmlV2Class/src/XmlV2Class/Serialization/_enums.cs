/*
 * Defines six classes for XML simple types, each deriving from Altova.Xml.TypeBase to wrap an
 * XmlNode and carrying a nested EnumValues list of its allowed values. Each StaticInfo property
 * looks up the class's schema type in Logistic_Invoice_Item_TypeInfo.binder.Types by its own index
 * constant. Constructors pass the node to the base class, then call instantiateMembers, which is
 * empty in every class here.
 */
using Altova.Xml;

namespace XmlV2Class.Logistic_Invoice_Item
{
	#region EventType Enum values
	public class EventType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// A new SimpleType is built on each read, so two reads return distinct wrappers over the
		/// same binder entry; the new modifier hides the base StaticInfo rather than overriding it.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get	{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_EventType]);
			}
		}

		/// <summary>
		/// The base constructor runs first, so the node is already set when instantiateMembers is
		/// called.
		/// </summary>
		public EventType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Members are numbered implicitly from 0 in declaration order, so eDAILY is 0 and eMONTHLY
		/// is 2. Invalid is fixed at -1 so it cannot clash with them. Inserting a member renumbers
		/// every member after it.
		/// </summary>
		public enum EnumValues
		{
		 eDAILY
		, eWEEKLY
		, eMONTHLY
		, Invalid = -1
		}
	}
	#endregion

	#region Incoterm Enum values
	public class Incoterm : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get	{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_Incoterm]);
			}
		}

		public Incoterm(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// By declaration order eCFR is 0, eN_A is 16 and ePPD is 18, while Invalid stays at -1.
		/// </summary>
		public enum EnumValues
		{
		 eCFR
		, eCIF
		, eCIP
		, eCOL
		, eCPT
		, eDAF
		, eDAP
		, eDAT
		, eDDP
		, eDDU
		, eDEQ
		, eDES
		, eEXW
		, eFAS
		, eFCA
		, eFOB
		, eN_A
		, ePPA
		, ePPD
		, Invalid = -1
		}
	}
	#endregion

	#region InvoiceAuthorizationStatus Enum values
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get	{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]);
			}
		}

		public InvoiceAuthorizationStatus(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
		 eAUTHORIZED
		, eREJECTED
		, ePENDING
		, Invalid = -1
		}
	}
	#endregion

	#region InvoiceStatus Enum values
	public class InvoiceStatus : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get	{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_InvoiceStatus]);
			}
		}

		public InvoiceStatus(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
		 eACTIVE
		, eCLOSED
		, eCANCELED
		, Invalid = -1
		}
	}
	#endregion

	#region InvoiceType Enum values
	public class InvoiceType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get	{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_InvoiceType]);
			}
		}

		public InvoiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// eINVOICE is 0 and eREWORK is 7.
		/// </summary>
		public enum EnumValues
		{
		 eINVOICE
		, eSCM_INVOICE
		, eDEBIT_MEMO
		, eCREDIT_MEMO
		, ePROFORMA
		, ePARTIAL_DELIVERY
		, eVIRTUAL_TRANSFERENCE
		, eREWORK
		, Invalid = -1
		}
	}
	#endregion

	#region ItemType Enum values
	public class ItemType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get	{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ItemType]);
			}
		}

		public ItemType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Only values 0 and 1 are valid here, besides Invalid at -1.
		/// </summary>
		public enum EnumValues
		{
		 eP
		, eM
		, Invalid = -1
		}
	}
	#endregion

}
