using Altova;
using Altova.Types;
using Altova.Xml;
using System.Xml;

namespace XmlV2Class.Transaction
{
	/// <summary>
	/// XSD simpleType
	/// </summary>
	public class OrderClassification : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eM, // M
			eS, // S
			Invalid = -1
		}

		/// <summary>
		/// Internal constructor called by Altova.Xml.TypeBase.CreateFromNode
		/// </summary>
		public OrderClassification(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{}

		/// <summary>
		/// Returns metainformation about simpleType "OrderClassification"
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_OrderClassification]);
			}	
		}
	}

	/// <summary>
	/// XSD simpleType
	/// </summary>
	public class OrderType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eOPEN, // OPEN
			eCLOSED, // CLOSED
			Invalid = -1
		}

		/// <summary>
		/// Internal constructor called by Altova.Xml.TypeBase.CreateFromNode
		/// </summary>
		public OrderType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{}

		/// <summary>
		/// Returns metainformation about simpleType "OrderType"
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_OrderType]);
			}	
		}
	}

	/// <summary>
	/// XSD simpleType
	/// </summary>
	public class OwnType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eOWN, // OWN
			eTHIRD_PARTIES, // THIRD_PARTIES
			Invalid = -1
		}

		/// <summary>
		/// Internal constructor called by Altova.Xml.TypeBase.CreateFromNode
		/// </summary>
		public OwnType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{}

		/// <summary>
		/// Returns metainformation about simpleType "OwnType"
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_OwnType]);
			}	
		}
	}

	/// <summary>
	/// XSD simpleType
	/// </summary>
	public class PackageUseType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eREUSABLE, // REUSABLE
			eDISPOSABLE, // DISPOSABLE
			Invalid = -1
		}

		/// <summary>
		/// Internal constructor called by Altova.Xml.TypeBase.CreateFromNode
		/// </summary>
		public PackageUseType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{}

		/// <summary>
		/// Returns metainformation about simpleType "PackageUseType"
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_PackageUseType]);
			}	
		}
	}

	/// <summary>
	/// XSD simpleType
	/// </summary>
	public class PaymentType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eP, // P
			eC, // C
			Invalid = -1
		}

		/// <summary>
		/// Internal constructor called by Altova.Xml.TypeBase.CreateFromNode
		/// </summary>
		public PaymentType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{}

		/// <summary>
		/// Returns metainformation about simpleType "PaymentType"
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_PaymentType]);
			}	
		}
	}
}
