/*
 * Wraps nodes of an XML DOM in typed classes whose members read and write the underlying XmlNode
 * through Altova helpers, with schema metadata taken by index from the tables in
 * MaterialStructureActual_TypeInfo.binder. CompanyType4 and CompanyType6 expose a CompanyNumber
 * attribute accessor, and CompanyType4 also has two accessors for repeated child elements. Each
 * accessor is built once in the constructor and keeps the owning object and its member metadata,
 * so every read or write goes to the owner's node. Several simple types only carry a node and
 * their type metadata, while DocumentTypeType maps its text content to a sixteen-member
 * enumeration through the member's facet list. Nested Enumerator classes wrap each node from an
 * inner enumeration in a new typed object.
 */
using System;
using System.Collections;

namespace XmlV2Class.MaterialStructureActual
{
	/// <summary>
	/// Its three public accessor fields are set only by instantiateMembers, so they are non-null
	/// once the constructor returns.
	/// </summary>
	public class CompanyType4 : Altova.Xml.TypeBase
	{
		public CompanyType4.MemberAttribute_CompanyNumber CompanyNumber;
		public CompanyType4.MemberElement_PartModel2 PartModel2;
		public CompanyType4.MemberElement_Log2 Log2;
		/// <summary>
		/// A new ComplexType is built on every read from the type table entry at the CompanyType4
		/// index, and no instance is kept.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CompanyType4] );
			}
		}

		/// <summary>
		/// Current casts the inner item to XmlNode and wraps it in a fresh CompanyType4, so two
		/// reads of Current give two distinct wrappers over the same node.
		/// </summary>
		internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new CompanyType4((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		public CompanyType4(System.Xml.XmlNode init ) : base(init)
		{
			// Must run here so the accessor fields exist before any caller touches them.
			instantiateMembers();

		}

		/// <summary>
		/// Each accessor gets this object as owner and the metadata for its attribute or element,
		/// looked up by index in the binder's member table.
		/// </summary>
		private void instantiateMembers()
		{
			CompanyNumber = new CompanyType4.MemberAttribute_CompanyNumber( this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyType4_altova_CompanyNumber] );
			PartModel2 = new CompanyType4.MemberElement_PartModel2( this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyType4_altova_PartModel2] );
			Log2 = new CompanyType4.MemberElement_Log2( this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyType4_altova_Log2] );
		}

		#region Type MemberAttribute_CompanyNumber
		/// <summary>
		/// Holds no value of its own, so every call goes back to owner.Node, and changes made to
		/// the XML by other paths are seen at once.
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			Altova.Xml.TypeBase owner = null;
			Altova.TypeInfo.MemberInfo info = null;
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public System.String Value
			{
				get
				{
					// Finds the attribute described by info on the owner's node, then converts it
					// to text using the same metadata.
					return (System.String) Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}
			/// <summary>
			/// Presence is tested through the owner instead of by reading Value, so an attribute
			/// with empty text still counts as existing.
			/// </summary>
			public bool Exists() { return ( owner.GetAttribute(info) != null ) ; }
			public void Remove()
			{
				owner.RemoveAttribute( info );
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
		}

		#endregion

		#region Type MemberElement_PartModel2
		/// <summary>
		/// Exposes the repeated child elements described by info as PartModel wrappers, and the
		/// indexer, At, First and Last each create a new wrapper around the node the owner returns.
		/// </summary>
		public class MemberElement_PartModel2 : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner = null;
			Altova.TypeInfo.MemberInfo info = null;
			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public XmlV2Class.MaterialStructureActual.PartModel this[int i]
			{
				get
				{
					return At(i);
				}
			}
			/// <summary>
			/// index is passed unchanged to GetElementAt, so range handling is left to the owner.
			/// </summary>
			public XmlV2Class.MaterialStructureActual.PartModel At(int index)
			{
				return new XmlV2Class.MaterialStructureActual.PartModel( owner.GetElementAt( info, index ) );
			}
			public XmlV2Class.MaterialStructureActual.PartModel First
			{
				get
				{
					return new XmlV2Class.MaterialStructureActual.PartModel( owner.GetElementFirst( info ) );
				}
			}
			public XmlV2Class.MaterialStructureActual.PartModel Last
			{
				get
				{
					return new XmlV2Class.MaterialStructureActual.PartModel( owner.GetElementLast( info ) );
				}
			}
			/// <summary>
			/// Adds a new child element for this member and returns it wrapped, so the caller fills
			/// it in through the returned PartModel.
			/// </summary>
			public XmlV2Class.MaterialStructureActual.PartModel Append()
			{
				return new XmlV2Class.MaterialStructureActual.PartModel( owner.CreateElement( info ) );
			}
			/// <summary>
			/// Derived from Count, so each call counts the matching children again.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			/// <summary>
			/// Acts on the member through RemoveElement with no index, while RemoveAt targets one
			/// position.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			public IEnumerator GetEnumerator()
			{
				// Enumerates the children present at call time, and each item comes out as a new
				// PartModel through PartModel.Enumerator.
				return new XmlV2Class.MaterialStructureActual.PartModel.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element( info );
				}
			}
		}
		#endregion
		#region Type MemberElement_Log2
		/// <summary>
		/// Same shape as the PartModel2 accessor, but each child is wrapped as xs.anyType, so
		/// callers get content without a specific schema type.
		/// </summary>
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner = null;
			Altova.TypeInfo.MemberInfo info = null;
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public XmlV2Class.MaterialStructureActual.xs.anyType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			public XmlV2Class.MaterialStructureActual.xs.anyType At(int index)
			{
				// index goes unchanged to GetElementAt, as in the PartModel2 accessor.
				return new XmlV2Class.MaterialStructureActual.xs.anyType( owner.GetElementAt( info, index ) );
			}
			public XmlV2Class.MaterialStructureActual.xs.anyType First
			{
				get
				{
					return new XmlV2Class.MaterialStructureActual.xs.anyType( owner.GetElementFirst( info ) );
				}
			}
			public XmlV2Class.MaterialStructureActual.xs.anyType Last
			{
				get
				{
					return new XmlV2Class.MaterialStructureActual.xs.anyType( owner.GetElementLast( info ) );
				}
			}
			public XmlV2Class.MaterialStructureActual.xs.anyType Append()
			{
				// The new child element is returned as xs.anyType, leaving its content to the
				// caller.
				return new XmlV2Class.MaterialStructureActual.xs.anyType( owner.CreateElement( info ) );
			}
			public bool Exists { get { return Count > 0; } }
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			public IEnumerator GetEnumerator()
			{
				// Items come out as xs.anyType objects through that type's own Enumerator.
				return new XmlV2Class.MaterialStructureActual.xs.anyType.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element( info );
				}
			}
		}
		#endregion
	}

}
namespace XmlV2Class.MaterialStructureActual
{
	/// <summary>
	/// Carries only its node and type metadata, and with no members to build, instantiateMembers
	/// stays empty.
	/// </summary>
	public class StreetType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_StreetType] );
			}
		}

		public StreetType(System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();

		}

		private void instantiateMembers()
		{
		}

	}
}
namespace XmlV2Class.MaterialStructureActual
{
	public class Ext_NoType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Metadata is wrapped as a SimpleType, not a ComplexType as in CompanyType4.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_Ext_NoType] );
			}
		}

		public Ext_NoType(System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();

		}

		private void instantiateMembers()
		{
		}

	}
}
namespace XmlV2Class.MaterialStructureActual
{
	/// <summary>
	/// Same pattern as Ext_NoType, bound to the Int_NoType type table entry.
	/// </summary>
	public class Int_NoType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_Int_NoType] );
			}
		}

		public Int_NoType(System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();

		}

		private void instantiateMembers()
		{
		}

	}
}
namespace XmlV2Class.MaterialStructureActual
{
	/// <summary>
	/// Same pattern again, bound to the NeighborhoodType entry.
	/// </summary>
	public class NeighborhoodType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_NeighborhoodType] );
			}
		}

		public NeighborhoodType(System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();

		}

		private void instantiateMembers()
		{
		}

	}
}
namespace XmlV2Class.MaterialStructureActual
{
	public class DocumentTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Members 0 to 15 line up with facets 1 to 16 of the member's data type, as the
		/// EnumerationValue setter shows, and Invalid lies outside that range.
		/// </summary>
		public enum EnumValues
		{
			ePQU = 0,
			eLPO = 1,
			ePOR = 2,
			ePRE = 3,
			eMMI = 4,
			ePIN = 5,
			eTDO = 6,
			eCRE = 7,
			eYRE = 8,
			eWRE = 9,
			eLBI = 10,
			eGALDARIO = 11,
			eCOR = 12,
			eSOR = 13,
			eSEI = 14,
			eSER = 15,
			Invalid = -1
		};

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_DocumentTypeType] );
			}
		}

		internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new DocumentTypeType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		public DocumentTypeType(System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();

		}

		private void instantiateMembers()
		{
		}
		public DocumentTypeType.EnumValues EnumerationValue
		{
			get
			{
				// The unnamed member describes the node's own text content, the same content that
				// Value reads and writes.
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// Converts the node's text to a string and looks it up among facets 1 to 16, and
				// the returned index is cast straight to EnumValues, so facet order must match
				// enum order.
				return (DocumentTypeType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi), 1, 16);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// Only 0 to 15 are written, at facet index value plus one: ePOR (2) writes the
				// string of facets[3]. Invalid (-1), or any cast value of 16 or more, throws
				// IndexOutOfRangeException before the node is touched.
				if ((int) value >= 0 && (int) value < 16) Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int) value + 1].stringValue ); else throw new IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// This property does no facet lookup of its own, unlike EnumerationValue, which can only
		/// write listed values.
		/// </summary>
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				return (System.String)Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
			
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
			
			}
		}
		public void SetXsiType()
		{
			// Adds an xsi:type attribute in the XML Schema instance namespace naming DocumentType,
			// with the qualified name built without a namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("DocumentType"));
		}

	}
}
namespace XmlV2Class.MaterialStructureActual
{
	/// <summary>
	/// Like CompanyType4 but with only the CompanyNumber attribute and no accessors for child
	/// elements.
	/// </summary>
	public class CompanyType6 : Altova.Xml.TypeBase
	{
		public CompanyType6.MemberAttribute_CompanyNumber CompanyNumber;
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CompanyType6] );
			}
		}

		internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new CompanyType6((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		public CompanyType6(System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();

		}

		private void instantiateMembers()
		{
			// The only accessor here, bound to the CompanyType6 CompanyNumber entry in the
			// binder's member table.
			CompanyNumber = new CompanyType6.MemberAttribute_CompanyNumber( this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyType6_altova_CompanyNumber] );
		}

		#region Type MemberAttribute_CompanyNumber
		/// <summary>
		/// A separate class from CompanyType4's accessor of the same name, with the same behaviour
		/// but bound to CompanyType6 metadata.
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			Altova.Xml.TypeBase owner = null;
			Altova.TypeInfo.MemberInfo info = null;
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public System.String Value
			{
				get
				{
					// Reads the attribute from the owner's node each time, so no value is cached
					// between calls.
					return (System.String) Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}
			/// <summary>
			/// Checks presence through the owner, so an empty attribute still counts as existing.
			/// </summary>
			public bool Exists() { return ( owner.GetAttribute(info) != null ) ; }
			public void Remove()
			{
				owner.RemoveAttribute( info );
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
		}

		#endregion
	}

}
