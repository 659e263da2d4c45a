/*
 * Wraps nodes of a sales-invoice XML document in typed classes, one per schema type, each holding
 * the System.Xml.XmlNode it was built from and reading or writing it through
 * Altova.Xml.XmlTreeOperations. On every access, a property looks up its member description in
 * Sales_Invoice_TypeInfo.binder.Members by a fixed index and then converts the node content to a
 * string or decimal. Nothing is cached, so each read reflects the current tree. Classes with an
 * EnumValues enum map between enum ordinals and the facet strings of the member's data type.
 * Nested Enumerator classes turn a sequence of raw nodes into wrapper instances one item at a
 * time.
 */
namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Altova type is the complexType {urn:Sales-Invoice-schema}AreaType3.
	/// </summary>
	public class AreaType3 : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// Builds a new ComplexType descriptor around the binder.Types entry at this type's index
		/// on each get, so two reads return distinct objects over the same type data.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_AreaType3]); }
		}
		#region Constructors
		/// <summary>
		/// The base constructor keeps the passed node as Node, and every accessor below reads and
		/// writes that node, so the wrapper holds no copy of the XML content.
		/// </summary>
		public AreaType3(System.Xml.XmlNode init) : base(init)
		{
			// instantiateMembers has an empty body in this class, so the call adds no state beyond
			// what the base constructor sets up.
			this.instantiateMembers();
		}
		
		void instantiateMembers()
		{
		} 
		#endregion Constructors
		#region  {attribute} Property : string Value 
		
		/// <summary>
		/// Value (unnamed) is an attribute
		/// </summary>
		public string Value 
		{
			get
			{
				// The getter and setter resolve the same member index, so a string written through
				// Value is what a later read converts back.
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_AreaType3_altova_unnamed];
				// CastToString receives both the node and the member description, so the member
				// decides which part of the node is read; the conversion rules live in
				// XmlTreeOperations.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_AreaType3_altova_unnamed];
				// Writes into the same wrapped node in place; every other wrapper built on that
				// node sees the change at once.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion Property Value
		
		/// <summary>
		/// Adapts an IEnumerator over XML nodes so that iterating yields AreaType3 objects; moving
		/// and resetting are left to EnumeratorBase.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current {
				// A fresh wrapper is created on every read of Current. An inner item that is not
				// an XmlNode makes the cast throw InvalidCastException.
				get { return new Sales_Invoice.AreaType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	// end of class AreaType3
	}
}
namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Altova type is the simpleType {urn:Sales-Invoice-schema}AreaType4.
	/// </summary>
	public class AreaType4 : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// Returns a SimpleType descriptor rather than a ComplexType. This class declares no value
		/// accessor, so apart from the base members it offers only this descriptor and its wrapped
		/// Node.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_AreaType4]); }
		}
		#region Constructors
		/// <summary>
		/// Wrapping the node is the whole job of construction here; the XML content is neither read
		/// nor checked.
		/// </summary>
		public AreaType4(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		
		void instantiateMembers()
		{
		} 
		#endregion Constructors
	// end of class AreaType4
	}
}
namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Altova type is the complexType {urn:Sales-Invoice-schema}CompanyNumberType7.
	/// </summary>
	public class CompanyNumberType7 : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			// Each get wraps the binder.Types entry for CompanyNumberType7 in a new ComplexType
			// object.
			get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CompanyNumberType7]); }
		}
		#region Constructors
		/// <summary>
		/// The node passed in becomes Node in the base class, and the Value property below works
		/// directly on it.
		/// </summary>
		public CompanyNumberType7(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		
		void instantiateMembers()
		{
		} 
		#endregion Constructors
		#region  {attribute} Property : string Value 
		
		/// <summary>
		/// Value (unnamed) is an attribute
		/// </summary>
		public string Value 
		{
			get
			{
				// The same member index is used for reading and writing, which keeps both
				// directions on one piece of the node.
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CompanyNumberType7_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CompanyNumberType7_altova_unnamed];
				// Stores the string through SetValue on the shared node, so the change is visible
				// to any other wrapper over that node.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion Property Value
		
		/// <summary>
		/// Lets a raw node sequence be iterated as CompanyNumberType7 objects.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current {
				// Each read of Current builds a new wrapper around the inner item, which must be
				// an XmlNode or the cast throws.
				get { return new Sales_Invoice.CompanyNumberType7((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	// end of class CompanyNumberType7
	}
}
namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Altova type is the simpleType {urn:Sales-Invoice-schema}CompanyNumberType8.
	/// </summary>
	public class CompanyNumberType8 : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			// Supplies only a SimpleType descriptor; this class adds no property for reading the
			// node's content.
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CompanyNumberType8]); }
		}
		#region Constructors
		public CompanyNumberType8(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		
		void instantiateMembers()
		{
		} 
		#endregion Constructors
	// end of class CompanyNumberType8
	}
}
namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Altova type is the complexType {urn:Sales-Invoice-schema}OrderNumberType3.
	/// </summary>
	public class OrderNumberType3 : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			// Each get wraps the binder.Types entry for OrderNumberType3 in a new ComplexType
			// object.
			get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_OrderNumberType3]); }
		}
		#region Constructors
		/// <summary>
		/// The wrapper works on the node passed in rather than on a copy, so edits through Value
		/// change the document that node belongs to.
		/// </summary>
		public OrderNumberType3(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		
		void instantiateMembers()
		{
		} 
		#endregion Constructors
		#region  {attribute} Property : string Value 
		
		/// <summary>
		/// Value (unnamed) is an attribute
		/// </summary>
		public string Value 
		{
			get
			{
				// The member index used here must stay identical to the setter's, or reads and
				// writes would address different content.
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_OrderNumberType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				// Writes the string back into the wrapped node through the member looked up just
				// above.
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_OrderNumberType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion Property Value
		
		/// <summary>
		/// Adapts an IEnumerator so that iteration yields OrderNumberType3 wrappers.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current {
				// A new OrderNumberType3 is made per read of Current, so reading Current twice
				// gives two objects over one node.
				get { return new Sales_Invoice.OrderNumberType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	// end of class OrderNumberType3
	}
}
namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Altova type is the simpleType {urn:Sales-Invoice-schema}OrderNumberType4.
	/// </summary>
	public class OrderNumberType4 : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			// Exposes only the SimpleType descriptor for OrderNumberType4; content access is not
			// declared in this class.
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_OrderNumberType4]); }
		}
		#region Constructors
		public OrderNumberType4(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		
		void instantiateMembers()
		{
		} 
		#endregion Constructors
	// end of class OrderNumberType4
	}
}
namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Altova type is the complexType {urn:Sales-Invoice-schema}UnitPriceType7.
	/// </summary>
	public class UnitPriceType7 : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			// Each get wraps the binder.Types entry for UnitPriceType7 in a new ComplexType
			// object.
			get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_UnitPriceType7]); }
		}
		#region Constructors
		public UnitPriceType7(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		
		void instantiateMembers()
		{
		} 
		#endregion Constructors
		#region  {attribute} Property : decimal Value 
		
		/// <summary>
		/// Value (unnamed) is an attribute
		/// </summary>
		public decimal Value 
		{
			get
			{
				// Reading and writing share this member index, so a decimal stored through Value
				// is read back through the same member.
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_UnitPriceType7_altova_unnamed];
				// CastToDecimal turns the node text into a decimal; how text that does not parse
				// is handled is decided inside XmlTreeOperations.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_UnitPriceType7_altova_unnamed];
				// Because value is a decimal, the SetValue overload taking a decimal is selected,
				// and XmlTreeOperations formats the number as it writes it.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion Property Value
		
		/// <summary>
		/// Turns a sequence of nodes into UnitPriceType7 objects during iteration.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current {
				// Each read wraps the inner item anew; a non-XmlNode item makes the cast throw.
				get { return new Sales_Invoice.UnitPriceType7((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	// end of class UnitPriceType7
	}
}
namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Altova type is the simpleType {urn:Sales-Invoice-schema}UnitPriceType8.
	/// </summary>
	public class UnitPriceType8 : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			// Offers only the SimpleType descriptor; UnitPriceType8 declares no decimal accessor
			// of its own.
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_UnitPriceType8]); }
		}
		#region Constructors
		public UnitPriceType8(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		
		void instantiateMembers()
		{
		} 
		#endregion Constructors
	// end of class UnitPriceType8
	}
}
namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Altova type is the complexType {urn:Sales-Invoice-schema}PUMQuantityType3.
	/// </summary>
	public class PUMQuantityType3 : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			// Each get wraps the binder.Types entry for PUMQuantityType3 in a new ComplexType
			// object.
			get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_PUMQuantityType3]); }
		}
		#region Constructors
		public PUMQuantityType3(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		
		void instantiateMembers()
		{
		} 
		#endregion Constructors
		#region  {attribute} Property : decimal Value 
		
		/// <summary>
		/// Value (unnamed) is an attribute
		/// </summary>
		public decimal Value 
		{
			get
			{
				// Uses the same member index as the setter, so both directions work on the same
				// content of the node.
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_PUMQuantityType3_altova_unnamed];
				// The result is a decimal parsed by CastToDecimal from the node content described
				// by mi.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_PUMQuantityType3_altova_unnamed];
				// Passing a decimal selects the decimal SetValue overload, which writes into the
				// wrapped node in place.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion Property Value
		
		/// <summary>
		/// Adapts a raw node enumerator so that each item comes out as a PUMQuantityType3.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current {
				// A new wrapper is built around the current node on every access to Current.
				get { return new Sales_Invoice.PUMQuantityType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	// end of class PUMQuantityType3
	}
}
namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Altova type is the simpleType {urn:Sales-Invoice-schema}PUMQuantityType4.
	/// </summary>
	public class PUMQuantityType4 : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			// Supplies the SimpleType descriptor for PUMQuantityType4; no content accessor is
			// declared here.
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_PUMQuantityType4]); }
		}
		#region Constructors
		public PUMQuantityType4(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		
		void instantiateMembers()
		{
		} 
		#endregion Constructors
	// end of class PUMQuantityType4
	}
}
namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Altova type is the complexType {urn:Sales-Invoice-schema}CUMQuantityType3.
	/// </summary>
	public class CUMQuantityType3 : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			// Each get wraps the binder.Types entry for CUMQuantityType3 in a new ComplexType
			// object.
			get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CUMQuantityType3]); }
		}
		#region Constructors
		public CUMQuantityType3(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		
		void instantiateMembers()
		{
		} 
		#endregion Constructors
		#region  {attribute} Property : decimal Value 
		
		/// <summary>
		/// Value (unnamed) is an attribute
		/// </summary>
		public decimal Value 
		{
			get
			{
				// This index must match the one used in the setter for a written value to be read
				// back.
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CUMQuantityType3_altova_unnamed];
				// Parses the node content described by mi into a decimal through
				// XmlTreeOperations.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CUMQuantityType3_altova_unnamed];
				// The decimal SetValue overload stores the number into the wrapped node, changing
				// the underlying document directly.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion Property Value
		
		/// <summary>
		/// Lets a node sequence be iterated as CUMQuantityType3 objects.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current {
				// Each read of Current casts the inner item to XmlNode and wraps it in a new
				// object.
				get { return new Sales_Invoice.CUMQuantityType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	// end of class CUMQuantityType3
	}
}
namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Altova type is the simpleType {urn:Sales-Invoice-schema}CUMQuantityType4.
	/// </summary>
	public class CUMQuantityType4 : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			// Returns only the SimpleType descriptor for CUMQuantityType4.
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CUMQuantityType4]); }
		}
		#region Constructors
		public CUMQuantityType4(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		
		void instantiateMembers()
		{
		} 
		#endregion Constructors
	// end of class CUMQuantityType4
	}
}
namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Altova type is the complexType {urn:Sales-Invoice-schema}CommentsType7.
	/// </summary>
	public class CommentsType7 : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			// Each get wraps the binder.Types entry for CommentsType7 in a new ComplexType object.
			get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CommentsType7]); }
		}
		#region Constructors
		public CommentsType7(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		
		void instantiateMembers()
		{
		} 
		#endregion Constructors
		#region  {attribute} Property : string Value 
		
		/// <summary>
		/// Value (unnamed) is an attribute
		/// </summary>
		public string Value 
		{
			get
			{
				// The getter and setter look up the same member, so text written through Value is
				// the text read back.
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CommentsType7_altova_unnamed];
				// Returns the node content described by mi, converted by CastToString.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CommentsType7_altova_unnamed];
				// Writes the string straight into the wrapped node, so the change is shared with
				// every wrapper over that node.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion Property Value
		
		/// <summary>
		/// Adapts an IEnumerator of nodes so that iteration yields CommentsType7 objects.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current {
				// A fresh CommentsType7 is created per access; the inner item must be an XmlNode.
				get { return new Sales_Invoice.CommentsType7((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	// end of class CommentsType7
	}
}
namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Altova type is the simpleType {urn:Sales-Invoice-schema}CommentsType8.
	/// </summary>
	public class CommentsType8 : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			// Provides only the SimpleType descriptor for CommentsType8; no Value accessor is
			// declared.
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CommentsType8]); }
		}
		#region Constructors
		public CommentsType8(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		
		void instantiateMembers()
		{
		} 
		#endregion Constructors
	// end of class CommentsType8
	}
}
namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Altova type is the complexType {urn:Sales-Invoice-schema}ServiceTypeType.
	/// </summary>
	public class ServiceTypeType : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			// Each get wraps the binder.Types entry for ServiceTypeType in a new ComplexType
			// object.
			get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ServiceTypeType]); }
		}
		#region Constructors
		public ServiceTypeType(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		
		void instantiateMembers()
		{
		} 
		#endregion Constructors
		#region Enumeration ServiceTypeType EnumValues
		/// <summary>
		/// Indices of the enumeration values
		/// </summary>
		public enum EnumValues 
			{
			/// <summary>
			/// TRANSPORT. Constant has value <c>eTRANSPORT</c>.
			/// </summary>
			eTRANSPORT,		
			/// <summary>
			/// CUSTOMS. Constant has value <c>eCUSTOMS</c>.
			/// </summary>
			eCUSTOMS,		
			/// <summary>
			/// STORAGE. Constant has value <c>eSTORAGE</c>.
			/// </summary>
			eSTORAGE,		
			/// <summary>
			/// INSURANCE. Constant has value <c>eINSURANCE</c>.
			/// </summary>
			eINSURANCE,		
			/// <summary>
			/// FINANCIAL. Constant has value <c>eFINANCIAL</c>.
			/// </summary>
			eFINANCIAL,		
			/// <summary>
			/// OTHER. Constant has value <c>eOTHER</c>.
			/// </summary>
			eOTHER,		
			/// <summary>
			/// Indicates that the enumeration value is not set.
			/// </summary>
			Invalid = -1
		}
		#endregion
		#region  {attribute} Property : ServiceTypeType.EnumValues EnumerationValue 
		
		/// <summary>
		/// Value (unnamed) is an attribute
		/// </summary>
		public ServiceTypeType.EnumValues EnumerationValue 
		{
			get
			{
				// EnumerationValue and Value below resolve the same member, so they are two views
				// of one stored string.
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				// Passes the node's string and the range 0 to 6, which matches the six named
				// constants, to the base GetEnumerationIndex. The int it returns is cast to
				// EnumValues with no check, so each ordinal's meaning depends on the facet order
				// of the member's data type.
				return (ServiceTypeType.EnumValues)GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 6);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				// Only ordinals 0 to 5 pass the test, and the facet string at that index is what
				// gets written. For example, eINSURANCE is 3, which passes 3 >= 0 and 3 < 6, so
				// facets[3].stringValue is stored; Invalid is -1 and fails the first test, so it
				// throws. Reordering or adding constants requires the bound and the facet order to
				// change with them.
				if (value >= 0 && (int)value < 6) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else throw new System.IndexOutOfRangeException();
			}
		}
		#endregion Property EnumerationValue
		#region  {attribute} Property : string Value 
		
		/// <summary>
		/// Value (unnamed) is an attribute
		/// </summary>
		public string Value 
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				// Gives the raw stored string; a string outside the enumerated facets can be set
				// or read here without any ordinal mapping.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion Property Value
		public void SetXsiType()
		{
			// Writes an xsi:type attribute in the XML Schema instance namespace whose value is the
			// qualified name ServiceType with an empty namespace. The name is fixed here and is
			// not taken from the class name.
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ServiceType", ""));
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current {
				// Each read wraps the current inner node in a new ServiceTypeType.
				get { return new Sales_Invoice.ServiceTypeType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	// end of class ServiceTypeType
	}
}
namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Altova type is the complexType {urn:Sales-Invoice-schema}ServiceClassificationType.
	/// </summary>
	public class ServiceClassificationType : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			// Each get wraps the binder.Types entry for ServiceClassificationType in a new
			// ComplexType object.
			get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ServiceClassificationType]); }
		}
		#region Constructors
		public ServiceClassificationType(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		
		void instantiateMembers()
		{
		} 
		#endregion Constructors
		#region Enumeration ServiceClassificationType EnumValues
		/// <summary>
		/// Indices of the enumeration values
		/// </summary>
		public enum EnumValues 
			{
			/// <summary>
			/// TAXES. Constant has value <c>eTAXES</c>.
			/// </summary>
			eTAXES,		
			/// <summary>
			/// FEES. Constant has value <c>eFEES</c>.
			/// </summary>
			eFEES,		
			/// <summary>
			/// OTHER. Constant has value <c>eOTHER</c>.
			/// </summary>
			eOTHER,		
			/// <summary>
			/// Indicates that the enumeration value is not set.
			/// </summary>
			Invalid = -1
		}
		#endregion
		#region  {attribute} Property : ServiceClassificationType.EnumValues EnumerationValue 
		
		/// <summary>
		/// Value (unnamed) is an attribute
		/// </summary>
		public ServiceClassificationType.EnumValues EnumerationValue 
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				// The range 0 to 3 matches the three named constants (eTAXES, eFEES, eOTHER), and
				// the returned index is cast straight to EnumValues.
				return (ServiceClassificationType.EnumValues)GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 3);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				// Accepts ordinals 0 to 2 only. For example, eFEES is 1, so facets[1].stringValue
				// is written, while Invalid (-1) or any value of 3 or more throws
				// IndexOutOfRangeException before the node is touched.
				if (value >= 0 && (int)value < 3) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else throw new System.IndexOutOfRangeException();
			}
		}
		#endregion Property EnumerationValue
		#region  {attribute} Property : string Value 
		
		/// <summary>
		/// Value (unnamed) is an attribute
		/// </summary>
		public string Value 
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				// Reads the same member as EnumerationValue, but as plain text without mapping it
				// to an ordinal.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion Property Value
		public void SetXsiType()
		{
			// Sets xsi:type to the unqualified name ServiceClassification, overwriting or adding
			// the attribute on the wrapped node through XmlTreeOperations.
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ServiceClassification", ""));
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current {
				// Builds a new ServiceClassificationType around each node taken from the inner
				// sequence.
				get { return new Sales_Invoice.ServiceClassificationType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	// end of class ServiceClassificationType
	}
}
namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Altova type is the simpleType {urn:Sales-Invoice-schema}WayBillNumberType.
	/// </summary>
	public class WayBillNumberType : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			// Returns only the SimpleType descriptor for WayBillNumberType; this class has no
			// content accessor.
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_WayBillNumberType]); }
		}
		#region Constructors
		public WayBillNumberType(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		
		void instantiateMembers()
		{
		} 
		#endregion Constructors
	// end of class WayBillNumberType
	}
}
namespace XmlV2Class.Sales_Invoice
{
	/// <summary>
	/// Altova type is the complexType {urn:Sales-Invoice-schema}OperationTypeType.
	/// </summary>
	public class OperationTypeType : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			// Each get wraps the binder.Types entry for OperationTypeType in a new ComplexType
			// object.
			get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_OperationTypeType]); }
		}
		#region Constructors
		public OperationTypeType(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}
		
		void instantiateMembers()
		{
		} 
		#endregion Constructors
		#region Enumeration OperationTypeType EnumValues
		/// <summary>
		/// Indices of the enumeration values
		/// </summary>
		public enum EnumValues 
			{
			/// <summary>
			/// I. Constant has value <c>eI</c>.
			/// </summary>
			eI,		
			/// <summary>
			/// E. Constant has value <c>eE</c>.
			/// </summary>
			eE,		
			/// <summary>
			/// VN. Constant has value <c>eVN</c>.
			/// </summary>
			eVN,		
			/// <summary>
			/// CN. Constant has value <c>eCN</c>.
			/// </summary>
			eCN,		
			/// <summary>
			/// CU. Constant has value <c>eCU</c>.
			/// </summary>
			eCU,		
			/// <summary>
			/// Indicates that the enumeration value is not set.
			/// </summary>
			Invalid = -1
		}
		#endregion
		#region  {attribute} Property : OperationTypeType.EnumValues EnumerationValue 
		
		/// <summary>
		/// Value (unnamed) is an attribute
		/// </summary>
		public OperationTypeType.EnumValues EnumerationValue 
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
				// The range 0 to 5 covers the five named constants from eI to eCU, and
				// GetEnumerationIndex's result is cast directly to the enum.
				return (OperationTypeType.EnumValues)GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 5);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
				// Only ordinals 0 to 4 are written. For example, eCN is 3, so
				// facets[3].stringValue is stored; eCU is 4, the last one accepted; Invalid (-1)
				// throws IndexOutOfRangeException.
				if (value >= 0 && (int)value < 5) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else throw new System.IndexOutOfRangeException();
			}
		}
		#endregion Property EnumerationValue
		#region  {attribute} Property : string Value 
		
		/// <summary>
		/// Value (unnamed) is an attribute
		/// </summary>
		public string Value 
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
				// Stores any string unchanged, bypassing the ordinal check that EnumerationValue
				// applies.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion Property Value
		public void SetXsiType()
		{
			// Writes xsi:type with the fixed unqualified name OperationType in the XML Schema
			// instance namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OperationType", ""));
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current {
				// Each read of Current wraps the inner item, cast to XmlNode, in a new
				// OperationTypeType.
				get { return new Sales_Invoice.OperationTypeType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	// end of class OperationTypeType
	}
}
