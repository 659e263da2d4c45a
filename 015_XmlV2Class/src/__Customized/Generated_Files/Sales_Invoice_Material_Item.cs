/*
 * Wraps XML nodes for six schema-defined simple types, each pairing a node wrapper with a nested
 * EnumValues enum of its allowed values. Every class follows one pattern: the constructor passes
 * the node to Altova.Xml.TypeBase and then calls an empty instantiateMembers. The static
 * StaticInfo property builds a SimpleType from an entry in
 * Sales_Invoice_Material_Item_TypeInfo.binder.Types, indexed by a per-type constant. The classes
 * share no state beyond that binder table.
 */
using System.Xml;

namespace XmlV2Class.Sales_Invoice_Material_Item
{
	#region Enumerations

	#region NotificationType

	public class NotificationType : Altova.Xml.TypeBase
	{
		#region Static Info
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// A new SimpleType is created on every get, so two reads never return the same
			// instance and reference comparison between them fails.
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_NotificationType]); }
		}
		#endregion
		
		public NotificationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		/// <summary>
		/// The body is empty, so construction does nothing beyond what the base constructor does
		/// with the node.
		/// </summary>
		private void instantiateMembers()
		{
		}
		

		/// <summary>
		/// Invalid is -1, outside the 0-based range of the real members, so it can never collide
		/// with a listed value.
		/// </summary>
		public enum EnumValues
		{
			eEXCEPTION = 0,
			eTRANSACTION = 1,
			eINVITATION = 2,
			eMESSAGE = 3,
			Invalid = -1
		}
	}
	#endregion

	#region OperationType

	public class OperationType : Altova.Xml.TypeBase
	{
		#region Static Info
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_OperationType]); }
		}
		#endregion
		
		public OperationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		

		public enum EnumValues
		{
			/// <summary>
			/// Integer values follow declaration order, so inserting a member before eCU would
			/// renumber it and every later member.
			/// </summary>
			eI = 0,
			eE = 1,
			eVN = 2,
			eCN = 3,
			eCU = 4,
			Invalid = -1
		}
	}
	#endregion

	#region OrderClassification

	public class OrderClassification : Altova.Xml.TypeBase
	{
		#region Static Info
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_OrderClassification]); }
		}
		#endregion
		
		public OrderClassification(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		

		public enum EnumValues
		{
			/// <summary>
			/// With only two real members, any cast from an int other than 0, 1 or -1 yields an
			/// unnamed enum value rather than an error.
			/// </summary>
			eM = 0,
			eS = 1,
			Invalid = -1
		}
	}
	#endregion

	#region OrderType

	public class OrderType : Altova.Xml.TypeBase
	{
		#region Static Info
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_OrderType]); }
		}
		#endregion
		
		public OrderType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		

		public enum EnumValues
		{
			eOPEN = 0,
			eCLOSED = 1,
			Invalid = -1
		}
	}
	#endregion

	#region OtherInstances

	public class OtherInstances : Altova.Xml.TypeBase
	{
		#region Static Info
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_OtherInstances]); }
		}
		#endregion
		
		public OtherInstances(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		

		public enum EnumValues
		{
			eACU = 0,
			eDMI = 1,
			eFGM = 2,
			eIM = 3,
			/// <summary>
			/// Values are positional here too: eN_A is 4 because it is the fifth entry.
			/// </summary>
			eN_A = 4,
			Invalid = -1
		}
	}
	#endregion

	#region OwnType

	public class OwnType : Altova.Xml.TypeBase
	{
		#region Static Info
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_OwnType]); }
		}
		#endregion
		
		public OwnType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		

		public enum EnumValues
		{
			eOWN = 0,
			eTHIRD_PARTIES = 1,
			Invalid = -1
		}
	}
	#endregion
	#endregion
}
