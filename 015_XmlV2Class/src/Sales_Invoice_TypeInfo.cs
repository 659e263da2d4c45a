/*
 * Wraps XML nodes from a sales invoice document in typed classes. Each class hands its XmlNode to
 * the base class and looks up its schema metadata by a constant index into the shared
 * Sales_Invoice_TypeInfo binder tables. The two complex-type classes also read and write the
 * node's text through a member record, and each has an Enumerator that turns raw nodes into
 * wrappers.
 */
using Altova.Xml;

namespace XmlV2Class.Sales_Invoice
{
	public class ShipmentDataType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			// A new ComplexType wrapper is built on each call, so the index constant must match
			// the binder's Types table.
			get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ShipmentDataType]); }
		}


		public ShipmentDataType(System.Xml.XmlNode init) : base(init)
		{
			// The method body is empty, so construction only stores the node via the base
			// constructor.
			instantiateMembers ();
		}
		void instantiateMembers() 
		{
		}


		public string Value
		{
			get
			{
				// The member record is looked up by index on every access rather than cached in a
				// field.
				Altova.TypeInfo.MemberInfo member = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ShipmentDataType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ShipmentDataType_altova_unnamed];
				// The value is written through XmlTreeOperations straight onto the wrapped Node,
				// not onto a copy held by this class.
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					// Each read of Current builds a fresh wrapper, and the cast throws
					// InvalidCastException if the inner item is not an XmlNode.
					return new ShipmentDataType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}

	public class ShipmentDataType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			// This class exposes SimpleType metadata and, unlike ShipmentDataType, has no Value
			// property.
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ShipmentDataType2]); }
		}


		public ShipmentDataType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers ();
		}
		void instantiateMembers() 
		{
		}
	}

	public class BLMasterType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_BLMasterType]); }
		}


		public BLMasterType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers ();
		}
		void instantiateMembers() 
		{
		}


		public string Value
		{
			get
			{
				// Follows the same per-access lookup as ShipmentDataType.Value, with its own
				// member index.
				Altova.TypeInfo.MemberInfo member = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_BLMasterType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_BLMasterType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					// Wraps each inner node in a new BLMasterType on every read.
					return new BLMasterType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}

	public class BLMasterType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_BLMasterType2]); }
		}


		public BLMasterType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers ();
		}
		void instantiateMembers() 
		{
		}
	}

	public class EquipmentNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Same simple-type pattern as ShipmentDataType2, keyed by its own type index.
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_EquipmentNumberType]); }
		}


		public EquipmentNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers ();
		}
		void instantiateMembers() 
		{
		}
	}
}
