/*
 * Wraps nodes of an XML document in typed classes for a set of schema types. MeasureUnit is the
 * one complex type: its constructor binds three attribute accessors to member metadata taken from
 * Container_Type_TypeInfo.binder. Each accessor reads or writes its attribute on the owner's node
 * at the moment of the call and caches nothing, so edits made to the node elsewhere show up at
 * once. The remaining classes stand for simple types, and each carries only its metadata and a
 * numbered enumeration of allowed values. MeasureUnit's Enumerator turns a sequence of nodes into
 * MeasureUnit wrappers.
 */
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;


namespace XmlV2Class.Container_Type
{
	/// <summary>
	/// Typed view of one element node; all state lives in the node held by the base class, and the
	/// member fields below only route calls to it.
	/// </summary>
	public class MeasureUnit : Altova.Xml.TypeBase
	{
		#region Attributes
		public MeasureUnit.MemberAttribute_Name Name;
		
		/// <summary>
		/// Accessor for one attribute. It keeps the owning wrapper rather than the node, so every
		/// call goes through owner.Node again.
		/// </summary>
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get
				{
					// Looks up the attribute on the owner's node by its member metadata, then
					// converts what it finds to a string using that same metadata.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists()
			{
				// Reports presence by testing the owner's attribute lookup for null; it never
				// reads or converts the text.
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					// Builds a new metadata wrapper on each read, so two reads return distinct
					// objects over the same member info.
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// <summary>
		/// Follows the same pattern as Name and differs only in the member metadata it is bound to.
		/// </summary>
		public MeasureUnit.MemberAttribute_ISOCode ISOCode;
		
		public class MemberAttribute_ISOCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		public MeasureUnit.MemberAttribute_Type2 Type2;
		
		/// <summary>
		/// Same operations as the other attribute accessors, plus a typed view of the value through
		/// the schema's enumeration facets.
		/// </summary>
		public class MemberAttribute_Type2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			/// <summary>
			/// Gets or sets the value as a MeasureType.EnumValues
			/// </summary>
			public MeasureType.EnumValues EnumerationValue
			{
				get
				{
					// The facets list is offset by one from the enum, so the bounds 1 and 10
					// passed here match the facet slots the setter writes. The index returned for
					// the attribute text is cast to MeasureType.EnumValues.
					return (MeasureType.EnumValues)GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 10);
				}
				set
				{
					// Accepts only enum values 0 to 9 and writes the facet one slot further on:
					// value 3, for example, writes facets[4].stringValue. Any other value throws
					// before the node is touched, so the attribute keeps its old text.
					if ((int)value >= 0 && (int)value < 10)
						XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 1].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
		}
		#endregion

		#region Constructors and instantiation
		/// <summary>
		/// Builds a new ComplexType on each read, from the binder's types table at this type's
		/// index.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_MeasureUnit]);
			}
		}
	
		/// <summary>
		/// Wraps a node that already exists and creates nothing in the document. instantiateMembers
		/// has to run here, because until it does the accessor fields are null and any use of them
		/// throws a NullReferenceException.
		/// </summary>
		public MeasureUnit(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		// Instantiates all member-fields of the object which are element or attribute representatives.
		private void instantiateMembers()
		{
			// Each accessor gets this wrapper as owner and its own member entry, found by an index
			// constant. Giving one the wrong constant would send its reads and writes to a
			// different attribute.
			Name = new MeasureUnit.MemberAttribute_Name(this, Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
			ISOCode = new MeasureUnit.MemberAttribute_ISOCode(this, Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
			Type2 = new MeasureUnit.MemberAttribute_Type2(this, Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
		}
		#endregion // Constructors and instantiation
		
		#region Methods

		/// <summary>
		/// Sets the value of the xsi:type attribute.
		/// </summary>
		public void SetXsiType()
		{
			// Writes xsi:type on this node with the name MeasureUnit in the empty namespace. The
			// XML Schema instance namespace is passed as the attribute's namespace.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MeasureUnit", ""));
		}
		#endregion // Methods
		
		#region Inner types
		/// <summary>
		/// Adapts an enumerator of XmlNode objects into one that yields MeasureUnit wrappers.
		/// </summary>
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
					// Creates a new wrapper on every read of Current, so reading twice gives two
					// wrappers over one node. An inner item that is not an XmlNode throws
					// InvalidCastException in the cast.
					return new MeasureUnit((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		#endregion // Inner types
	}
	/// <summary>
	/// Simple type with no attributes or child elements, so its instantiateMembers binds nothing.
	/// It exposes its metadata and its allowed values.
	/// </summary>
	public class MethodOfValuation : Altova.Xml.TypeBase
	{
		#region Simple type facet and whitespace information
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_MethodOfValuation]);
			}
		}
	
		#endregion // Simple type facet and whitespace information
		
		#region Constructors and instantiation
		public MethodOfValuation(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Constructors and instantiation
		
		#region Enumeration
		/// <summary>
		/// Members without an explicit value take 0 through 10 in the order they are declared.
		/// Invalid is set to -1, which lies outside that range.
		/// </summary>
		public enum EnumValues
		{
			eTRANSACTION_VALUE_SIMILAR_GOODS,
			eMERCHANTABILITY,
			eTRANSACTION_VALUE_OF_GOODS,
			eTRANSACTION_VALUE_OF_IDENTICAL_GOODS,
			eVALUE_OF_SALES_PRICE,
			eREBUILT_VALUE,
			eTRANSACTION_VALUE_OF_LAST_RESORT,
			eLAST_RESORT_GOODS_TRANSACTION_VALUE_OF_IDENTICAL,
			eLAST_RESORT_TRANSACTION_VALUE_OF_GOODS_LIKE,
			eLAST_RESORT_UNIT_PRICE_VALUE_SALE,
			eREBUILT_VALUE_LAST_RESORT,
			Invalid = -1
		};
		#endregion // Enumeration
	}
	/// <summary>
	/// Simple type with two allowed values and no member accessors.
	/// </summary>
	public class MinimumType : Altova.Xml.TypeBase
	{
		#region Simple type facet and whitespace information
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_MinimumType]);
			}
		}
	
		#endregion // Simple type facet and whitespace information
		
		#region Constructors and instantiation
		public MinimumType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Constructors and instantiation
		
		#region Enumeration
		public enum EnumValues
		{
			/// <summary>
			/// eUM is 0 and eCOST is 1; reordering these lines changes the number each name stands
			/// for.
			/// </summary>
			eUM,
			eCOST,
			Invalid = -1
		};
		#endregion // Enumeration
	}
	public class NotificationType : Altova.Xml.TypeBase
	{
		#region Simple type facet and whitespace information
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_NotificationType]);
			}
		}
	
		#endregion // Simple type facet and whitespace information
		
		#region Constructors and instantiation
		public NotificationType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Constructors and instantiation
		
		#region Enumeration
		/// <summary>
		/// Four values numbered 0 to 3 in the order they are declared, with Invalid at -1.
		/// </summary>
		public enum EnumValues
		{
			eException,
			eTransaction,
			eInvitation,
			eMessage,
			Invalid = -1
		};
		#endregion // Enumeration
	}
	public class OperationType : Altova.Xml.TypeBase
	{
		#region Simple type facet and whitespace information
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_OperationType]);
			}
		}
	
		#endregion // Simple type facet and whitespace information
		
		#region Constructors and instantiation
		public OperationType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Constructors and instantiation
		
		#region Enumeration
		/// <summary>
		/// eI is 0 and eE is 1 by position; Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eI,
			eE,
			Invalid = -1
		};
		#endregion // Enumeration
	}
	public class OrderClassification : Altova.Xml.TypeBase
	{
		#region Simple type facet and whitespace information
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_OrderClassification]);
			}
		}
	
		#endregion // Simple type facet and whitespace information
		
		#region Constructors and instantiation
		public OrderClassification(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Constructors and instantiation
		
		#region Enumeration
		/// <summary>
		/// eM is 0 and eS is 1 by position; Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eM,
			eS,
			Invalid = -1
		};
		#endregion // Enumeration
	}
	public class OrderType : Altova.Xml.TypeBase
	{
		#region Simple type facet and whitespace information
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_OrderType]);
			}
		}
	
		#endregion // Simple type facet and whitespace information
		
		#region Constructors and instantiation
		public OrderType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Constructors and instantiation
		
		#region Enumeration
		/// <summary>
		/// eOpen is 0 and eClosed is 1; Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eOpen,
			eClosed,
			Invalid = -1
		};
		#endregion // Enumeration
	}
	public class OwnType : Altova.Xml.TypeBase
	{
		#region Simple type facet and whitespace information
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_OwnType]);
			}
		}
	
		#endregion // Simple type facet and whitespace information
		
		#region Constructors and instantiation
		public OwnType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Constructors and instantiation
		
		#region Enumeration
		/// <summary>
		/// eOwn is 0 and eThird_Parties is 1 by position, and Invalid is fixed at -1.
		/// </summary>
		public enum EnumValues
		{
			eOwn,
			eThird_Parties,
			Invalid = -1
		};
		#endregion // Enumeration
	}
}
