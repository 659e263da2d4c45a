/*
 * Wraps XML nodes for six enumerated simple types of the Prepedimento schema, each built on
 * Altova.Xml.TypeBase. Every class pairs a StaticInfo property, which fetches its schema metadata
 * from the shared Prepedimento_TypeInfo.binder table, with an EnumValues list of allowed values.
 * Construction only hands the node to the base class, because simple types have no child members
 * to set up.
 */
using Altova.Types;
namespace XmlV2Class.Prepedimento
{
	public class NotificationType : Altova.Xml.TypeBase
	{		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// A new SimpleType wrapper is built on each read, looking up this type's entry in
			// binder.Types by its own index constant, so two reads never return the same object.
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_NotificationType]);
			}
		}

		/// <summary>
		/// Named values count up from 0 in declaration order, while Invalid is -1, outside that
		/// range, so it never equals a named value.
		/// </summary>
		public enum EnumValues
		{
		        eEXCEPTION = 0,
		        eTRANSACTION = 1,
		        eINVITATION = 2,
		        eMESSAGE = 3,
			Invalid = -1,
		}


		/// <summary>
		/// The node goes to TypeBase first, and then instantiateMembers runs; that method is empty
		/// here, so the object keeps only the node.
		/// </summary>
		public NotificationType(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers();
			}
		private void instantiateMembers()
		{
		}
	}
	public class OperationType : Altova.Xml.TypeBase
	{		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Same lookup as NotificationType, but keyed by OperationType's own index, so each
				// class reads only its own metadata entry.
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_OperationType]);
			}
		}

		/// <summary>
		/// Five values, 0 through 4, plus Invalid at -1.
		/// </summary>
		public enum EnumValues
		{
		        eI = 0,
		        eE = 1,
		        eVN = 2,
		        eCN = 3,
		        eCU = 4,
			Invalid = -1,
		}


		public OperationType(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers();
			}
		private void instantiateMembers()
		{
		}
	}
	public class OrderClassification : Altova.Xml.TypeBase
	{		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_OrderClassification]);
			}
		}

		/// <summary>
		/// Only two values here, 0 and 1, plus Invalid.
		/// </summary>
		public enum EnumValues
		{
		        eM = 0,
		        eS = 1,
			Invalid = -1,
		}


		public OrderClassification(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers();
			}
		private void instantiateMembers()
		{
		}
	}
	public class OrderType : Altova.Xml.TypeBase
	{		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_OrderType]);
			}
		}

		public enum EnumValues
		{
		        eOPEN = 0,
		        eCLOSED = 1,
			Invalid = -1,
		}


		public OrderType(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers();
			}
		private void instantiateMembers()
		{
		}
	}
	public class OtherInstances : Altova.Xml.TypeBase
	{		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_OtherInstances]);
			}
		}

		/// <summary>
		/// eN_A takes 4, the last of the five numbered values.
		/// </summary>
		public enum EnumValues
		{
		        eACU = 0,
		        eDMI = 1,
		        eFGM = 2,
		        eIM = 3,
		        eN_A = 4,
			Invalid = -1,
		}


		public OtherInstances(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers();
			}
		private void instantiateMembers()
		{
		}
	}
	public class OwnType : Altova.Xml.TypeBase
	{		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_OwnType]);
			}
		}

		public enum EnumValues
		{
		        eOWN = 0,
		        eTHIRD_PARTIES = 1,
			Invalid = -1,
		}


		/// <summary>
		/// Same construction path as the other five classes: base(init), then the empty
		/// instantiateMembers.
		/// </summary>
		public OwnType(System.Xml.XmlNode init) : base(init)
			{ instantiateMembers();
			}
		private void instantiateMembers()
		{
		}
	}
}
