using System;
using System.Xml;
using Altova;
using Altova.Types;
using Altova.Xml;
using Altova.Xml.Meta;

#pragma warning disable 0219, 1591

namespace XmlV2Class
{
	namespace Sales_Order_Item
	{
		/// <summary>
		/// schema documentation:
		/// Type describing the SAP IDOC.
		/// </summary>
		public class NotificationType : Altova.Xml.TypeBase
		{
			new public static  Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_NotificationType]); }
			}

			// Constructor
			public NotificationType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
 			}

			private void instantiateMembers()
			{
			}

			public enum EnumValues
			{
				/// <remarks>
				/// schema documentation:
				/// Type describing an exception
				/// </remarks>
				eEXCEPTION,
				/// <remarks>
				/// schema documentation:
				/// Type describing a transaction
				/// </remarks>
				eTRANSACTION,
				/// <remarks>
				/// schema documentation:
				/// Type describing an invitation
				/// </remarks>
				eINVITATION,
				/// <remarks>
				/// schema documentation:
				/// Type describing a message
				/// </remarks>
				eMESSAGE,
				/// <summary>
				/// Value not found in one of the mapped enumeration values.
				/// </summary>
				Invalid = -1
			}
		} // NotificationType

		/// <summary>
		/// schema documentation:
		/// Type describing the SAP IDOC.
		/// </summary>
		public class OperationType : Altova.Xml.TypeBase
		{
			new public static  Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_OperationType]); }
			}

			// Constructor
			public OperationType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
 			}

			private void instantiateMembers()
			{
			}

			public enum EnumValues
			{
				/// <remarks>
				/// schema documentation:
				/// Order addition
				/// </remarks>
				eI,
				/// <remarks>
				/// schema documentation:
				/// Order cancelation
				/// </remarks>
				eE,
				/// <remarks>
				/// schema documentation:
				/// Order refusal
				/// </remarks>
				eVN,
				/// <remarks>
				/// schema documentation:
				/// Order confirmation
				/// </remarks>
				eCN,
				/// <remarks>
				/// schema documentation:
				/// Order modification
				/// </remarks>
				eCU,
				/// <summary>
				/// Value not found in one of the mapped enumeration values.
				/// </summary>
				Invalid = -1
			}
		} // OperationType

		/// <summary>
		/// schema documentation:
		/// Type describing the SAP IDOC.
		/// </summary>
		public class OrderClassification : Altova.Xml.TypeBase
		{
			new public static  Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_OrderClassification]); }
			}

			// Constructor
			public OrderClassification(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
 			}

			private void instantiateMembers()
			{
			}

			public enum EnumValues
			{
				/// <remarks>
				/// schema documentation:
				/// M (order with response, no contract)
				/// </remarks>
				eM,
				/// <remarks>
				/// schema documentation:
				/// S (order response proposing a contract)
				/// </remarks>
				eS,
				/// <summary>
				/// Value not found in one of the mapped enumeration values.
				/// </summary>
				Invalid = -1
			}
		} // OrderClassification

		/// <summary>
		/// schema documentation:
		/// Type describing the SAP IDOC.
		/// </summary>
		public class OrderType : Altova.Xml.TypeBase
		{
			new public static  Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_OrderType]); }
			}

			// Constructor
			public OrderType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
 			}

			private void instantiateMembers()
			{
			}

			public enum EnumValues
			{
				/// <remarks>
				/// schema documentation:
				/// Open order
				/// </remarks>
				eOPEN,
				/// <remarks>
				/// schema documentation:
				/// Closure or cancelation of all order lines
				/// </remarks>
				eCLOSED,
				/// <summary>
				/// Value not found in one of the mapped enumeration values.
				/// </summary>
				Invalid = -1
			}
		} // OrderType

		/// <summary>
		/// schema documentation:
		/// Type describing the SAP IDOC.
		/// </summary>
		public class OtherInstances : Altova.Xml.TypeBase
		{
			new public static  Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_OtherInstances]); }
			}

			// Constructor
			public OtherInstances(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
 			}

			private void instantiateMembers()
			{
			}

			public enum EnumValues
			{
				/// <remarks>
				/// schema documentation:
				/// ACU other fleet
				/// </remarks>
				eACU,
				/// <remarks>
				/// schema documentation:
				/// DMI other fleet
				/// </remarks>
				eDMI,
				/// <remarks>
				/// schema documentation:
				/// FGM other fleet
				/// </remarks>
				eFGM,
				/// <remarks>
				/// schema documentation:
				/// IM other fleet
				/// </remarks>
				eIM,
				/// <remarks>
				/// schema documentation:
				/// No Other portal sharing
				/// </remarks>
				eN_A,
				/// <summary>
				/// Value not found in one of the mapped enumeration values.
				/// </summary>
				Invalid = -1
			}
		} // OtherInstances

		/// <summary>
		/// schema documentation:
		/// Type describing an xml element
		/// </summary>
		public class OwnType : Altova.Xml.TypeBase
		{
			new public static  Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_OwnType]); }
			}

			// Constructor
			public OwnType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
 			}

			private void instantiateMembers()
			{
			}

			public enum EnumValues
			{
				/// <remarks>
				/// schema documentation:
				/// Own fleet
				/// </remarks>
				eOWN,
				/// <remarks>
				/// schema documentation:
				/// Third parties fleet
				/// </remarks>
				eTHIRD_PARTIES,
				/// <summary>
				/// Value not found in one of the mapped enumeration values.
				/// </summary>
				Invalid = -1
			}
		} // OwnType
	}
}
#pragma warning restore 0219, 1591
