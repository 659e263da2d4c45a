/*
 * Wraps XML nodes of a purchase-order document in typed classes so callers can read and write node
 * content through properties instead of raw XmlNode calls. Each class holds one XmlNode through
 * its Altova.Xml.TypeBase base. Its StaticInfo and accessors look up metadata in the shared
 * Purchase_Order_TypeInfo.binder tables by index constants, and XmlTreeOperations does the reading
 * and writing on that node. Classes with a Value property also nest an Enumerator that turns a
 * sequence of raw nodes into wrappers of the same class. Two classes add an enumeration view over
 * the same content and a method that writes an xsi:type attribute.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using Altova;
using Altova.Xml;


namespace XmlV2Class.Purchase_Order
{
#region Siblings in document

	#region Global complexType CommentsType

	/// <summary>
	/// Wrapper whose text is reached through Value. The node given to the constructor is the one
	/// every get and set works on. Nothing is cached between calls, so two wrappers built over the
	/// same node see each other's writes on the next read.
	/// </summary>
	public class CommentsType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Hides the base StaticInfo with new, so the static type used at the call site decides
		/// which StaticInfo is read. Each call builds a new ComplexType around the binder's entry
		/// at the CommentsType index rather than returning a stored one.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_CommentsType]);
			}
		}

		#region Construction
		/// <summary>
		/// The node is handed to TypeBase, which exposes it as Node for the accessors below.
		/// instantiateMembers runs afterwards and has nothing to set up for this class.
		/// </summary>
		public CommentsType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction




		#region unnamed{1} property (string)
		
		/// <summary>
		/// Both accessors fetch the same MemberInfo from binder.Members, and that entry tells
		/// XmlTreeOperations how to locate and convert the content of Node. If the index constant
		/// changed in one accessor but not the other, reads and writes would target different
		/// members.
		/// </summary>
		public string Value
		{
			get
			{
				
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, memberInfo, value);
			}
		}
		#endregion // unnamed{1} property

		/// <summary>
		/// Adapts an IEnumerator whose items are XmlNode objects. Only Current is overridden here;
		/// the rest of the enumeration behaviour comes from EnumeratorBase.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// Every read of Current builds a new CommentsType over InnerCurrent, so two
					// reads give separate wrappers of one node. An item that is not an XmlNode
					// makes the cast throw InvalidCastException.
					return new CommentsType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

	}
	#endregion // Global complexType CommentsType
	
	#region Global simpleType CommentsType2

	/// <summary>
	/// Simple-type counterpart of CommentsType, with no content accessor of its own: it carries
	/// only its metadata and the node held by TypeBase.
	/// </summary>
	public class CommentsType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Returns a SimpleType rather than a ComplexType, built from the binder entry at
				// the CommentsType2 index. The paired Type and Type2 classes use separate index
				// constants, so each one describes its own schema type.
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_CommentsType2]);
			}
		}

		#region Construction
		public CommentsType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction


	}
	#endregion // Global simpleType CommentsType2
	
	#region Global complexType RequisitionNumberType

	/// <summary>
	/// Same shape as CommentsType: one node, a Value property over it, and an Enumerator that wraps
	/// nodes as RequisitionNumberType.
	/// </summary>
	public class RequisitionNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// New ComplexType on each call, built from the binder entry at the
				// RequisitionNumberType index.
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_RequisitionNumberType]);
			}
		}

		#region Construction
		public RequisitionNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction




		#region unnamed{1} property (string)
		
		/// <summary>
		/// Reads and writes go through one MemberInfo entry, so a value set here is the value the
		/// getter returns on its next call for the same node.
		/// </summary>
		public string Value
		{
			get
			{
				
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, memberInfo, value);
			}
		}
		#endregion // unnamed{1} property

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// Wraps the enumerator's current node on each access; the inner enumerator
					// must yield XmlNode items or the cast throws.
					return new RequisitionNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

	}
	#endregion // Global complexType RequisitionNumberType
	
	#region Global simpleType RequisitionNumberType2

	/// <summary>
	/// Metadata-only simple-type class paired with RequisitionNumberType; it adds no accessor
	/// beyond what TypeBase provides.
	/// </summary>
	public class RequisitionNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_RequisitionNumberType2]);
			}
		}

		#region Construction
		public RequisitionNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction


	}
	#endregion // Global simpleType RequisitionNumberType2
	
	#region Global complexType AreaType

	/// <summary>
	/// Node wrapper with a single string Value and an Enumerator for node sequences, following the
	/// same lookup pattern as the classes above.
	/// </summary>
	public class AreaType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Builds the metadata from the AreaType slot of binder.Types; a wrong index
				// constant here would describe a different schema type without any error.
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_AreaType]);
			}
		}

		#region Construction
		public AreaType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction




		#region unnamed{1} property (string)
		
		/// <summary>
		/// CastToString turns the node content into a string using the member's data type, and
		/// SetValue writes a string back through the same MemberInfo.
		/// </summary>
		public string Value
		{
			get
			{
				
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, memberInfo, value);
			}
		}
		#endregion // unnamed{1} property

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// New AreaType over InnerCurrent for every read of Current.
					return new AreaType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

	}
	#endregion // Global complexType AreaType
	
	#region Global simpleType AreaType2

	/// <summary>
	/// Carries only SimpleType metadata for the AreaType2 binder entry and the node passed to its
	/// constructor.
	/// </summary>
	public class AreaType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_AreaType2]);
			}
		}

		#region Construction
		public AreaType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction


	}
	#endregion // Global simpleType AreaType2
	
	#region Global complexType SpotBuyCauseType

	/// <summary>
	/// String-valued node wrapper built like the others; only its binder index constants
	/// distinguish it.
	/// </summary>
	public class SpotBuyCauseType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_SpotBuyCauseType]);
			}
		}

		#region Construction
		public SpotBuyCauseType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction




		#region unnamed{1} property (string)
		
		/// <summary>
		/// The MemberInfo is fetched again on each get and set rather than stored in a field, so
		/// the binder table is the single source for how this content is reached.
		/// </summary>
		public string Value
		{
			get
			{
				
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_SpotBuyCauseType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_SpotBuyCauseType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, memberInfo, value);
			}
		}
		#endregion // unnamed{1} property

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// Each access yields a fresh SpotBuyCauseType around the current raw node.
					return new SpotBuyCauseType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

	}
	#endregion // Global complexType SpotBuyCauseType
	
	#region Global simpleType SpotBuyCauseType2

	/// <summary>
	/// Simple-type metadata holder for SpotBuyCauseType2 with no accessors.
	/// </summary>
	public class SpotBuyCauseType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_SpotBuyCauseType2]);
			}
		}

		#region Construction
		public SpotBuyCauseType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction


	}
	#endregion // Global simpleType SpotBuyCauseType2
	
	#region Global complexType OrderTypeType

	/// <summary>
	/// Wrapper whose content can be read as a raw string through Value or as one of EnumValues
	/// through EnumerationValue. Both use the same MemberInfo, so they are two views of one stored
	/// value.
	/// </summary>
	public class OrderTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_OrderTypeType]);
			}
		}

		/// <summary>
		/// The numeric values of eOPEN and eCLOSED are used as positions in the member's data type
		/// facets when setting, so their order must match the facet order. Invalid is -1 and lies
		/// outside the range the setter accepts.
		/// </summary>
		public enum EnumValues
		{
			eOPEN = 0,
			eCLOSED = 1, Invalid=-1
		}

		#region Construction
		public OrderTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction




		#region unnamed{2} property (enumeration)

		
		/// <summary>
		/// The getter reads the text with CastToString and passes it with the MemberInfo to
		/// GetEnumerationIndex, together with 0 and 2, the same numbers the setter's range check
		/// uses. The returned int is cast straight to EnumValues with no further check.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get
			{
				
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				return (EnumValues)
					GetEnumerationIndex(memberInfo, XmlTreeOperations.CastToString(this.Node, memberInfo), 0, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				// Example: setting eCLOSED gives 1, which passes 1 >= 0 and 1 < 2, so
				// facets[1].stringValue becomes the node's content. Setting Invalid gives -1,
				// fails the check and throws IndexOutOfRangeException before anything is written.
				if ((int)value >= 0 && (int)value < 2)
					XmlTreeOperations.SetValue(this.Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue);
				else throw new System.IndexOutOfRangeException();
			}
		}
		#endregion // unnamed{2} property




		#region unnamed{1} property (string)
		
		/// <summary>
		/// Writes the given string as is, without the range check that EnumerationValue applies.
		/// What EnumerationValue returns afterwards depends on how GetEnumerationIndex treats that
		/// text.
		/// </summary>
		public string Value
		{
			get
			{
				
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, memberInfo, value);
			}
		}
		#endregion // unnamed{1} property


	#region XsiType Meta
		/// <summary>
		/// Adds an xsi:type attribute in the XML Schema instance namespace to this wrapper's Node.
		/// Its value is the qualified name OrderType with an empty namespace, which is the schema
		/// type name rather than the class name.
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute (this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OrderType", ""));
		}
	#endregion // XsiType Meta

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// New OrderTypeType over the current node on each read, giving access to both
					// Value and EnumerationValue for each item.
					return new OrderTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
	#endregion // Global complexType OrderTypeType
	
	#region Global complexType OrderClassificationType

	/// <summary>
	/// Same design as OrderTypeType, with its own two-member enumeration and its own binder
	/// indexes; Value and EnumerationValue again share one MemberInfo.
	/// </summary>
	public class OrderClassificationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_OrderClassificationType]);
			}
		}

		/// <summary>
		/// eM maps to facet 0 and eS to facet 1 when writing. Reordering these members would change
		/// which facet string is stored for a given name.
		/// </summary>
		public enum EnumValues
		{
			eM = 0,
			eS = 1, Invalid=-1
		}

		#region Construction
		public OrderClassificationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction




		#region unnamed{2} property (enumeration)

		
		/// <summary>
		/// The text is converted to an index by GetEnumerationIndex with 0 and 2 as arguments, and
		/// the result is cast to EnumValues directly.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get
			{
				
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				return (EnumValues)
					GetEnumerationIndex(memberInfo, XmlTreeOperations.CastToString(this.Node, memberInfo), 0, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				// Example: setting eS gives 1, passes both checks and writes
				// facets[1].stringValue. Any cast value such as 2 or Invalid fails the check and
				// throws IndexOutOfRangeException, leaving the node unchanged.
				if ((int)value >= 0 && (int)value < 2)
					XmlTreeOperations.SetValue(this.Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue);
				else throw new System.IndexOutOfRangeException();
			}
		}
		#endregion // unnamed{2} property




		#region unnamed{1} property (string)
		
		/// <summary>
		/// Raw string access to the same content that EnumerationValue reads, with no facet check
		/// on write.
		/// </summary>
		public string Value
		{
			get
			{
				
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, memberInfo, value);
			}
		}
		#endregion // unnamed{1} property


	#region XsiType Meta
		public void SetXsiType()
		{
			// The qualified name written is OrderClassification with an empty namespace, not the
			// class name. Calling this is separate from setting any value: it only touches the
			// attribute.
			XmlTreeOperations.SetAttribute (this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OrderClassification", ""));
		}
	#endregion // XsiType Meta

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// Each read of Current wraps the inner enumerator's current node as a new
					// OrderClassificationType.
					return new OrderClassificationType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
	#endregion // Global complexType OrderClassificationType
	
	#region Global complexType CostCenterNumberType

	/// <summary>
	/// Single-string node wrapper; its MemberInfo and metadata come from the CostCenterNumberType
	/// slots in the binder tables.
	/// </summary>
	public class CostCenterNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_CostCenterNumberType]);
			}
		}

		#region Construction
		public CostCenterNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction




		#region unnamed{1} property (string)
		
		public string Value
		{
			get
			{
				
				// Both accessors work directly on this.Node, so the wrapper never holds a copy of
				// the value that could go stale.
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_CostCenterNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_CostCenterNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, memberInfo, value);
			}
		}
		#endregion // unnamed{1} property

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// A fresh CostCenterNumberType is built for each access to Current.
					return new CostCenterNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

	}
	#endregion // Global complexType CostCenterNumberType
	
	#region Global simpleType CostCenterNumberType2

	/// <summary>
	/// Metadata-only simple-type class for the CostCenterNumberType2 binder entry.
	/// </summary>
	public class CostCenterNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_CostCenterNumberType2]);
			}
		}

		#region Construction
		public CostCenterNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction


	}
	#endregion // Global simpleType CostCenterNumberType2
	
	#region Global complexType LedgerAccountNumberType

	/// <summary>
	/// Node wrapper with the same Value and Enumerator layout, bound to the LedgerAccountNumberType
	/// indexes.
	/// </summary>
	public class LedgerAccountNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_LedgerAccountNumberType]);
			}
		}

		#region Construction
		public LedgerAccountNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction




		#region unnamed{1} property (string)
		
		public string Value
		{
			get
			{
				
				// The same member index is used for get and set, so a value written here
				// round-trips through the same conversion on the next read.
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, memberInfo, value);
			}
		}
		#endregion // unnamed{1} property

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// Wraps each raw node as LedgerAccountNumberType when Current is read.
					return new LedgerAccountNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

	}
	#endregion // Global complexType LedgerAccountNumberType
	
	#region Global simpleType LedgerAccountNumberType2

	/// <summary>
	/// Holds only SimpleType metadata and the node; no content accessor is defined here.
	/// </summary>
	public class LedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_LedgerAccountNumberType2]);
			}
		}

		#region Construction
		public LedgerAccountNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction


	}
	#endregion // Global simpleType LedgerAccountNumberType2
	
	#region Global complexType SubLedgerAccountNumberType

	/// <summary>
	/// String-valued wrapper bound to the SubLedgerAccountNumberType entries of the binder tables.
	/// </summary>
	public class SubLedgerAccountNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType]);
			}
		}

		#region Construction
		public SubLedgerAccountNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction




		#region unnamed{1} property (string)
		
		public string Value
		{
			get
			{
				
				// MemberInfo comes from binder.Members at this class's own index; borrowing
				// another class's constant would read or write a different member.
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, memberInfo, value);
			}
		}
		#endregion // unnamed{1} property

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// New SubLedgerAccountNumberType over the current raw node on each read.
					return new SubLedgerAccountNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

	}
	#endregion // Global complexType SubLedgerAccountNumberType
	
	#region Global simpleType SubLedgerAccountNumberType2

	/// <summary>
	/// Simple-type metadata holder paired with SubLedgerAccountNumberType.
	/// </summary>
	public class SubLedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType2]);
			}
		}

		#region Construction
		public SubLedgerAccountNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction


	}
	#endregion // Global simpleType SubLedgerAccountNumberType2
	
	#region Global complexType WarehouseNumberType

	/// <summary>
	/// Node wrapper with a Value property and an Enumerator, bound to the WarehouseNumberType
	/// binder indexes.
	/// </summary>
	public class WarehouseNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_WarehouseNumberType]);
			}
		}

		#region Construction
		public WarehouseNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction




		#region unnamed{1} property (string)
		
		public string Value
		{
			get
			{
				
				// CastToString and SetValue both get the same MemberInfo, which keeps reads and
				// writes on the same member of Node.
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, memberInfo, value);
			}
		}
		#endregion // unnamed{1} property

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// Each access builds a WarehouseNumberType around InnerCurrent; non-node items
					// fail the cast.
					return new WarehouseNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

	}
	#endregion // Global complexType WarehouseNumberType
	
	#region Global simpleType WarehouseNumberType2

	/// <summary>
	/// Metadata-only class for the WarehouseNumberType2 binder entry.
	/// </summary>
	public class WarehouseNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_WarehouseNumberType2]);
			}
		}

		#region Construction
		public WarehouseNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction


	}
	#endregion // Global simpleType WarehouseNumberType2
	
	#region Global complexType CompanyNumberType3

	/// <summary>
	/// Complex-type wrapper numbered 3 in its name, paired with the simple type CompanyNumberType4
	/// below; it is bound to the CompanyNumberType3 binder indexes.
	/// </summary>
	public class CompanyNumberType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_CompanyNumberType3]);
			}
		}

		#region Construction
		public CompanyNumberType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction




		#region unnamed{1} property (string)
		
		public string Value
		{
			get
			{
				
				// Reads the content through the CompanyNumberType3 MemberInfo; the setter uses the
				// same entry.
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, memberInfo, value);
			}
		}
		#endregion // unnamed{1} property

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// Builds a new CompanyNumberType3 over the current node each time Current is
					// read.
					return new CompanyNumberType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

	}
	#endregion // Global complexType CompanyNumberType3
	
	#region Global simpleType CompanyNumberType4

	/// <summary>
	/// Simple-type metadata holder for the CompanyNumberType4 binder entry; it has no accessor of
	/// its own.
	/// </summary>
	public class CompanyNumberType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_CompanyNumberType4]);
			}
		}

		#region Construction
		public CompanyNumberType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction


	}
	#endregion // Global simpleType CompanyNumberType4
	
	#region Global complexType OrderNumberType

	/// <summary>
	/// String-valued node wrapper bound to the OrderNumberType entries, following the same get, set
	/// and enumerate pattern as the others.
	/// </summary>
	public class OrderNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_OrderNumberType]);
			}
		}

		#region Construction
		public OrderNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Construction




		#region unnamed{1} property (string)
		
		public string Value
		{
			get
			{
				
				// The getter converts the node content to a string through the shared MemberInfo;
				// the setter writes back through the same entry.
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, memberInfo, value);
			}
		}
		#endregion // unnamed{1} property

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// Wraps the inner enumerator's current node as a new OrderNumberType on each
					// access.
					return new OrderNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

	}
	#endregion // Global complexType OrderNumberType
	

#endregion // Siblings in document

}
