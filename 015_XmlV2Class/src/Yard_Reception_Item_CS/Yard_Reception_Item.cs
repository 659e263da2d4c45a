/*
 * Wraps the nodes of a System.Xml document in typed objects for the elements of a yard reception
 * item. Each wrapper hands its XmlNode to TypeBase. On every content access it fetches a
 * MemberInfo from the shared Yard_Reception_Item_TypeInfo.binder tables and lets XmlTreeOperations
 * convert the node text to or from a string or a decimal. Most element types appear twice: a
 * ComplexType wrapper with a Value property and a nested Enumerator, and a numbered SimpleType
 * counterpart that carries only StaticInfo. No wrapper keeps its own copy of the content, so every
 * read goes back to the node.
 */
using System;
using Altova.Xml;
namespace XmlV2Class.Yard_Reception_Item
{
	/// <summary>
	/// Exposes an element whose text is one of two enumeration facets, both as an EnumValues member
	/// and as the raw string. The two properties read and write the same node text through the same
	/// MemberInfo entry.
	/// </summary>
	public class OrderClassificationType : Altova.Xml.TypeBase
	{
          /// <summary>
          /// Builds a fresh ComplexType around the binder's Types entry on every read, so two reads
          /// give distinct objects. The index constant must match the binder table, or the wrong
          /// schema type is described.
          /// </summary>
          public static Altova.Xml.Meta.ComplexType StaticInfo {
            get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_OrderClassificationType]); }
          }


		// Ctor
		public OrderClassificationType(System.Xml.XmlNode init) : base(init)
		{
			// instantiateMembers has an empty body, so construction does nothing beyond passing
			// the node to TypeBase.
			instantiateMembers();
		}
		
		// Enumeration
		public enum EnumValues {
			/// <summary>
			/// The numbers double as offsets into the facet list. The setter writes facets[value +
			/// 1], so eM uses facet 1 and eS uses facet 2, while Invalid (-1) is rejected by the
			/// setter's range check.
			/// </summary>
			eM = 0,
			eS = 1,
			Invalid = -1};

		private void instantiateMembers()
		{
			
		}

		public OrderClassificationType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				// Passes the current text together with 1 and 2, which are the same facet
				// positions the setter writes. The int it returns is cast straight to EnumValues
				// without a check, so a -1 comes back as Invalid.
				return (OrderClassificationType.EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString( Node, mi),1,2) ;
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
                // Enum comparison uses the underlying ints, so only 0 (eM) and 1 (eS) pass.
                // Invalid or a cast int such as 2 throws IndexOutOfRangeException before the node
                // is touched. For example, eS is 1, so facets[2].stringValue becomes the element
                // text.
                if (value >= 0 && value < (OrderClassificationType.EnumValues)2)
                    Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int) (value + 1)].stringValue);
                else
					throw new IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Reads or writes the element text directly as a string. This setter skips the range check
		/// that EnumerationValue applies, so text that is not one of the two facets can be stored
		/// and later read back through EnumerationValue.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString( Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		public void SetXsiType()
		{
			// Adds an xsi:type attribute in the XML Schema instance namespace whose value is the
			// qualified name OrderClassification with an empty namespace URI. The attribute names
			// the node's type explicitly for schema-aware readers.
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "OrderClassification", "" ) );
		}
		
		/// <summary>
		/// Adapts a plain IEnumerator over XmlNode items so each position yields a typed wrapper.
		/// Only Current is overridden here, and everything else comes from EnumeratorBase.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Creates a new wrapper on every read of Current, so two reads at the same
					// position give separate objects over the same node. An inner item that is not
					// an XmlNode makes this cast throw InvalidCastException.
					return new OrderClassificationType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Wraps an element whose text content is exposed as a plain string, with no enumeration
	/// mapping.
	/// </summary>
	public class CostCenterNumberType : Altova.Xml.TypeBase
	{
          public static Altova.Xml.Meta.ComplexType StaticInfo {
            // Like each StaticInfo in this namespace, returns a new metadata object per read over
            // this type's binder entry.
            get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_CostCenterNumberType]); }
          }


		// Ctor
		public CostCenterNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}

		public string Value
		{
			get
			{
				// Looking up the MemberInfo on each access keeps the class free of fields. The
				// getter and setter must name the same member constant, or reads and writes would
				// address different members.
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_CostCenterNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString( Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_CostCenterNumberType_altova_unnamed];
				// Writes the given string as the element text. No length or pattern check is made
				// in this class.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Wraps the current inner item as a CostCenterNumberType, giving a new object
					// each time Current is read.
					return new CostCenterNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Numbered counterpart described as a SimpleType. It declares no Value property or Enumerator
	/// of its own.
	/// </summary>
	public class CostCenterNumberType2 : Altova.Xml.TypeBase
	{
          public static Altova.Xml.Meta.SimpleType StaticInfo {
            get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_CostCenterNumberType2]); }
          }


		// Ctor
		public CostCenterNumberType2(System.Xml.XmlNode init) : base(init)
		{
			// The empty initializer means this wrapper holds nothing but the node given to
			// TypeBase.
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}
		
	}

    /// <summary>
    /// Follows the same string-wrapper pattern as CostCenterNumberType, but is bound to the ledger
    /// account entries of the binder.
    /// </summary>
    public class LedgerAccountNumberType : Altova.Xml.TypeBase
	{
          public static Altova.Xml.Meta.ComplexType StaticInfo {
            get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_LedgerAccountNumberType]); }
          }


		// Ctor
		public LedgerAccountNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}

		public string Value
		{
			get
			{
				// Uses the LedgerAccountNumberType member entry, so this text is kept apart from
				// the other number types even though the code is alike.
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString( Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new LedgerAccountNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// SimpleType counterpart of LedgerAccountNumberType, with metadata access only.
	/// </summary>
	public class LedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
          public static Altova.Xml.Meta.SimpleType StaticInfo {
            get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_LedgerAccountNumberType2]); }
          }


		// Ctor
		public LedgerAccountNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}
		
	}

	/// <summary>
	/// Another string wrapper, bound to the sub-ledger account entries. Getter and setter share one
	/// member constant.
	/// </summary>
	public class SubLedgerAccountNumberType : Altova.Xml.TypeBase
	{
          public static Altova.Xml.Meta.ComplexType StaticInfo {
            get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType]); }
          }


		// Ctor
		public SubLedgerAccountNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}

		public string Value
		{
			get
			{
				// Converts the node content to a string through the member's data type, as the
				// other string wrappers do.
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString( Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new SubLedgerAccountNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

    /// <summary>
    /// SimpleType counterpart of SubLedgerAccountNumberType, exposing only StaticInfo.
    /// </summary>
    public class SubLedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
          public static Altova.Xml.Meta.SimpleType StaticInfo {
            get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType2]); }
          }


		// Ctor
		public SubLedgerAccountNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}
		
	}

	/// <summary>
	/// String wrapper for the warehouse number element. Its Enumerator lets a collection of such
	/// nodes be walked as typed objects.
	/// </summary>
	public class WarehouseNumberType : Altova.Xml.TypeBase
	{
          public static Altova.Xml.Meta.ComplexType StaticInfo {
            get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_WarehouseNumberType]); }
          }


		// Ctor
		public WarehouseNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}

		public string Value
		{
			get
			{
				// Reads the text through the WarehouseNumberType member entry on each call, so no
				// value is cached between reads.
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString( Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new WarehouseNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// SimpleType counterpart of WarehouseNumberType, with no content accessors.
	/// </summary>
	public class WarehouseNumberType2 : Altova.Xml.TypeBase
	{
          public static Altova.Xml.Meta.SimpleType StaticInfo {
            get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_WarehouseNumberType2]); }
          }


		// Ctor
		public WarehouseNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}
		
	}

	/// <summary>
	/// String wrapper bound to the CompanyNumberType3 binder entries. Its counterpart is
	/// CompanyNumberType4 rather than a type ending in 2.
	/// </summary>
	public class CompanyNumberType3 : Altova.Xml.TypeBase
	{
          public static Altova.Xml.Meta.ComplexType StaticInfo {
            get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_CompanyNumberType3]); }
          }


		// Ctor
		public CompanyNumberType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString( Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new CompanyNumberType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// SimpleType counterpart of CompanyNumberType3. Like the other numbered types, it lacks a
	/// Value property.
	/// </summary>
	public class CompanyNumberType4 : Altova.Xml.TypeBase
	{
          public static Altova.Xml.Meta.SimpleType StaticInfo {
            get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_CompanyNumberType4]); }
          }


		// Ctor
		public CompanyNumberType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}
		
	}

	/// <summary>
	/// String wrapper for the order number element, following the same getter and setter pattern.
	/// </summary>
	public class OrderNumberType : Altova.Xml.TypeBase
	{
          public static Altova.Xml.Meta.ComplexType StaticInfo {
            get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_OrderNumberType]); }
          }


		// Ctor
		public OrderNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}

		public string Value
		{
			get
			{
				// A node whose content the cast cannot turn into a string fails inside
				// XmlTreeOperations rather than here.
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString( Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new OrderNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// SimpleType counterpart of OrderNumberType, exposing only its metadata.
	/// </summary>
	public class OrderNumberType2 : Altova.Xml.TypeBase
	{
          public static Altova.Xml.Meta.SimpleType StaticInfo {
            get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_OrderNumberType2]); }
          }


		// Ctor
		public OrderNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}
		
	}

	/// <summary>
	/// Unlike the string wrappers above, this type carries decimal content.
	/// </summary>
	public class UnitPriceType3 : Altova.Xml.TypeBase
	{
          public static Altova.Xml.Meta.ComplexType StaticInfo {
            get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_UnitPriceType3]); }
          }


		// Ctor
		public UnitPriceType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}

		/// <summary>
		/// Reads through CastToDecimal instead of CastToString, so the text is converted to a
		/// decimal on every read. The setter hands SetValue a decimal, leaving text formatting to
		/// that overload.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal( Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
				// No rounding or range check is applied here, so the decimal given is passed on
				// unchanged.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Yields a new UnitPriceType3 over each inner node, so each read converts
					// freshly from the node.
					return new UnitPriceType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// SimpleType counterpart of UnitPriceType3. It declares no decimal accessor of its own.
	/// </summary>
	public class UnitPriceType4 : Altova.Xml.TypeBase
	{
          public static Altova.Xml.Meta.SimpleType StaticInfo {
            get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_UnitPriceType4]); }
          }


		// Ctor
		public UnitPriceType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}
		
	}

	/// <summary>
	/// Decimal wrapper with the same read and write path as UnitPriceType3, bound to the
	/// PUMQuantityType entries.
	/// </summary>
	public class PUMQuantityType : Altova.Xml.TypeBase
	{
          public static Altova.Xml.Meta.ComplexType StaticInfo {
            get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_PUMQuantityType]); }
          }


		// Ctor
		public PUMQuantityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}

		public decimal Value
		{
			get
			{
				// Each read looks up the member and converts the current text, so edits made
				// through another wrapper on the same node show up here.
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal( Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new PUMQuantityType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

    /// <summary>
    /// SimpleType counterpart of PUMQuantityType, with metadata only.
    /// </summary>
    public class PUMQuantityType2 : Altova.Xml.TypeBase
	{
          public static Altova.Xml.Meta.SimpleType StaticInfo {
            get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_PUMQuantityType2]); }
          }


		// Ctor
		public PUMQuantityType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}
		
	}

	/// <summary>
	/// Decimal wrapper bound to the CUMQuantityType entries. The code is alike to PUMQuantityType,
	/// but the two do not share member constants.
	/// </summary>
	public class CUMQuantityType : Altova.Xml.TypeBase
	{
          public static Altova.Xml.Meta.ComplexType StaticInfo {
            get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_CUMQuantityType]); }
          }


		// Ctor
		public CUMQuantityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}

		public decimal Value
		{
			get
			{
				// If this constant pointed at the PUMQuantityType entry, both types would convert
				// with that member's metadata.
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal( Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new CUMQuantityType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// SimpleType counterpart of CUMQuantityType, exposing only StaticInfo.
	/// </summary>
	public class CUMQuantityType2 : Altova.Xml.TypeBase
	{
          public static Altova.Xml.Meta.SimpleType StaticInfo {
            get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_CUMQuantityType2]); }
          }


		// Ctor
		public CUMQuantityType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}
		
	}

	/// <summary>
	/// String wrapper for the comments element, using the same string path as the number types.
	/// </summary>
	public class CommentsType3 : Altova.Xml.TypeBase
	{
          public static Altova.Xml.Meta.ComplexType StaticInfo {
            get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_CommentsType3]); }
          }


		// Ctor
		public CommentsType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}

		public string Value
		{
			get
			{
				// Returns the comment text as converted by CastToString for this member.
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString( Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				// Replaces the element text with the given string through SetValue.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Each step of the enumerator wraps the current node as a new CommentsType3.
					return new CommentsType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// SimpleType counterpart of CommentsType3. Like the other numbered types, its constructor only
	/// stores the node through TypeBase.
	/// </summary>
	public class CommentsType4 : Altova.Xml.TypeBase
	{
          public static Altova.Xml.Meta.SimpleType StaticInfo {
            get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_CommentsType4]); }
          }


		// Ctor
		public CommentsType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}
		
	}
}
