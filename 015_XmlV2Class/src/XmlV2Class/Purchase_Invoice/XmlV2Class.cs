/*
 * Wraps XML nodes in typed objects that hand their node to the base class and expose schema
 * metadata looked up by index in the shared binder tables. BLMasterType also reads and writes its
 * node's value through a binder member entry, and its nested enumerator turns each node of an
 * underlying sequence into a new BLMasterType.
 */
using System.Collections.Generic;
using Altova.Types;
namespace XmlV2Class.Purchase_Invoice
{
	public class BLMasterType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a StaticInfo object with the metadata for this type
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Each read builds a new ComplexType object, so two reads never return the same
				// instance.
				return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_BLMasterType]);
			}
		}

		public BLMasterType(System.Xml.XmlNode init)
			: base(init)
		{
			// instantiateMembers is empty, so construction only stores the node through the base
			// constructor.
			instantiateMembers();
		}
		void instantiateMembers()
		{
		}
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo info = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_BLMasterType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, info);
			}
			set
			{
				// The getter and setter look up the same member entry, so a value set here is what
				// Value reads back.
				Altova.TypeInfo.MemberInfo info = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_BLMasterType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// A new wrapper is created on every read of Current, and the cast throws
					// InvalidCastException if the inner item is not an XmlNode.
					return new XmlV2Class.Purchase_Invoice.BLMasterType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
	public class BLMasterType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a StaticInfo object with the metadata for this type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Metadata here is a SimpleType, and this class offers no Value accessor.
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_BLMasterType2]);
			}
		}

		public BLMasterType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		void instantiateMembers()
		{
		}
	}

	public class EquipmentNumberType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a StaticInfo object with the metadata for this type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_EquipmentNumberType]);
			}
		}

		public EquipmentNumberType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		void instantiateMembers()
		{
		}
	}

} // end namespace Purchase_Invoice
