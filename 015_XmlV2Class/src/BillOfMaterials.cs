/*
 * Wraps nodes of a System.Xml document in typed classes for a bill-of-materials schema, so callers
 * read and write attributes, child elements and text through properties rather than raw XmlNode
 * calls. Each wrapper takes an XmlNode in its constructor and then, in instantiateMembers, builds
 * one accessor object per schema member. Each accessor pairs the wrapper, as owner, with a
 * MemberInfo taken from BillOfMaterials_TypeInfo.binder. Accessors hold no copy of any value:
 * every get or set passes the owner's current Node and that MemberInfo to XmlTreeOperations or to
 * the owner's element and attribute methods. Nested Enumerator classes turn node sequences back
 * into typed wrappers, and every wrapper class exposes its schema metadata through StaticInfo.
 */
#define AltovaNoNamespace

using System;
using System.Xml;
using Altova.Types;

namespace XmlV2Class
{
	namespace BillOfMaterials
	{
		// Types and groups defined in document

		/// <summary>
		/// <p>C# mapping for complexType &quot;Material_StructureActualType&quot;</p>
		/// </summary>
		public class Material_StructureActualType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Hides the base Enumerator so that iterating Material_StructureActualType nodes
			/// yields typed wrappers. Current builds a fresh wrapper around InnerCurrent on every
			/// read, so two reads at the same position give distinct objects over the same node.
			/// </summary>
			internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						// Current casts InnerCurrent to XmlNode, so an inner enumerator that
						// yields anything other than an XmlNode makes this cast throw
						// InvalidCastException.
						return new Material_StructureActualType( (System.Xml.XmlNode) InnerCurrent );
					}
				}
			}

		#region CompanyNumber member
			/// <summary>
			/// Accessor for the CompanyNumber attribute. The attribute accessor classes below
			/// repeat this pattern and differ only in the MemberInfo they receive and, for
			/// RequiredQuantity and Scrap, in reading the value as decimal. It stores the owner
			/// wrapper rather than its node, so owner.Node is read again on each call.
			/// </summary>
			public class MemberAttribute_CompanyNumber
			{
			    private Altova.Xml.TypeBase owner;
			    private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner,Altova.TypeInfo.MemberInfo info) { this.owner=owner; this.info=info; }
				public string Value 
				{
					// The getter first locates the attribute on the owner's node with
					// FindAttribute, then converts that result with CastToString. Both calls
					// receive the same MemberInfo, so the lookup and the conversion refer to the
					// same member.
					get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info) ,info);}
					set {Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);}
				}
				/// <summary>
				/// Exists goes through the owner's GetAttribute and reports presence by a null
				/// test, unlike Value, which calls XmlTreeOperations directly.
				/// </summary>
				public System.Boolean Exists() { return owner.GetAttribute(info) != null; }
				public void Remove() { owner.RemoveAttribute(info); }
				/// <summary>
				/// Info wraps the stored MemberInfo in a new Meta.Attribute object on every read.
				/// </summary>
				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute( info ); } }
			}
			/// <summary>
			/// This field, like every accessor field of this class, is null until the constructor's
			/// call to instantiateMembers assigns it.
			/// </summary>
			public MemberAttribute_CompanyNumber CompanyNumber;
		#endregion 
		#region ModelNumber member
			public class MemberAttribute_ModelNumber
			{
			    private Altova.Xml.TypeBase owner;
			    private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_ModelNumber(Altova.Xml.TypeBase owner,Altova.TypeInfo.MemberInfo info) { this.owner=owner; this.info=info; }
				public string Value 
				{
					get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info) ,info);}
					set {Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);}
				}
				public System.Boolean Exists() { return owner.GetAttribute(info) != null; }
				public void Remove() { owner.RemoveAttribute(info); }
				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute( info ); } }
			}
			public MemberAttribute_ModelNumber ModelNumber;
		#endregion 
		#region PartNumber member
			public class MemberAttribute_PartNumber
			{
			    private Altova.Xml.TypeBase owner;
			    private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_PartNumber(Altova.Xml.TypeBase owner,Altova.TypeInfo.MemberInfo info) { this.owner=owner; this.info=info; }
				public string Value 
				{
					get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info) ,info);}
					set {Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);}
				}
				public System.Boolean Exists() { return owner.GetAttribute(info) != null; }
				public void Remove() { owner.RemoveAttribute(info); }
				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute( info ); } }
			}
			public MemberAttribute_PartNumber PartNumber;
		#endregion 
		#region RequiredQuantity member
			public class MemberAttribute_RequiredQuantity
			{
			    private Altova.Xml.TypeBase owner;
			    private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_RequiredQuantity(Altova.Xml.TypeBase owner,Altova.TypeInfo.MemberInfo info) { this.owner=owner; this.info=info; }
				public System.Decimal Value 
				{
					// Read through CastToDecimal rather than CastToString, so the attribute text
					// is converted to System.Decimal using the member's type information. The
					// setter hands the decimal to SetValue, whose overload is chosen by the
					// argument type.
					get { return Altova.Xml.XmlTreeOperations.CastToDecimal( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info) ,info);}
					set {Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);}
				}
				public System.Boolean Exists() { return owner.GetAttribute(info) != null; }
				public void Remove() { owner.RemoveAttribute(info); }
				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute( info ); } }
			}
			public MemberAttribute_RequiredQuantity RequiredQuantity;
		#endregion 
		#region Scrap member
			public class MemberAttribute_Scrap
			{
			    private Altova.Xml.TypeBase owner;
			    private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_Scrap(Altova.Xml.TypeBase owner,Altova.TypeInfo.MemberInfo info) { this.owner=owner; this.info=info; }
				public System.Decimal Value 
				{
					// Scrap is handled like RequiredQuantity: it is read through CastToDecimal,
					// and the setter passes a decimal to SetValue.
					get { return Altova.Xml.XmlTreeOperations.CastToDecimal( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info) ,info);}
					set {Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);}
				}
				public System.Boolean Exists() { return owner.GetAttribute(info) != null; }
				public void Remove() { owner.RemoveAttribute(info); }
				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute( info ); } }
			}
			public MemberAttribute_Scrap Scrap;
		#endregion 
		#region REV member
			public class MemberAttribute_REV
			{
			    private Altova.Xml.TypeBase owner;
			    private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_REV(Altova.Xml.TypeBase owner,Altova.TypeInfo.MemberInfo info) { this.owner=owner; this.info=info; }
				public string Value 
				{
					get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info) ,info);}
					set {Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);}
				}
				public System.Boolean Exists() { return owner.GetAttribute(info) != null; }
				public void Remove() { owner.RemoveAttribute(info); }
				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute( info ); } }
			}
			public MemberAttribute_REV REV;
		#endregion 
		#region Identifier member
			public class MemberAttribute_Identifier
			{
			    private Altova.Xml.TypeBase owner;
			    private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_Identifier(Altova.Xml.TypeBase owner,Altova.TypeInfo.MemberInfo info) { this.owner=owner; this.info=info; }
				public string Value 
				{
					get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info) ,info);}
					set {Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);}
				}
				public System.Boolean Exists() { return owner.GetAttribute(info) != null; }
				public void Remove() { owner.RemoveAttribute(info); }
				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute( info ); } }
			}
			public MemberAttribute_Identifier Identifier;
		#endregion 
		#region SalesOrderNumber member
			public class MemberAttribute_SalesOrderNumber
			{
			    private Altova.Xml.TypeBase owner;
			    private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_SalesOrderNumber(Altova.Xml.TypeBase owner,Altova.TypeInfo.MemberInfo info) { this.owner=owner; this.info=info; }
				public string Value 
				{
					get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info) ,info);}
					set {Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);}
				}
				public System.Boolean Exists() { return owner.GetAttribute(info) != null; }
				public void Remove() { owner.RemoveAttribute(info); }
				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute( info ); } }
			}
			public MemberAttribute_SalesOrderNumber SalesOrderNumber;
		#endregion 
		#region Item member
			public class MemberAttribute_Item
			{
			    private Altova.Xml.TypeBase owner;
			    private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_Item(Altova.Xml.TypeBase owner,Altova.TypeInfo.MemberInfo info) { this.owner=owner; this.info=info; }
				public string Value 
				{
					get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info) ,info);}
					set {Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);}
				}
				public System.Boolean Exists() { return owner.GetAttribute(info) != null; }
				public void Remove() { owner.RemoveAttribute(info); }
				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute( info ); } }
			}
			public MemberAttribute_Item Item;
		#endregion
		#region UOM member
			/// <summary>
			/// Accessor for the repeated UOM child element. Unlike the attribute accessors, it
			/// offers a list view in which each call wraps the node the owner returns in a new
			/// MeasureUnit. It implements IEnumerable so it can be used in foreach.
			/// </summary>
			public class MemberElement_UOM : System.Collections.IEnumerable
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberElement_UOM(Altova.Xml.TypeBase owner,Altova.TypeInfo.MemberInfo info) { this.owner=owner; this.info=info; }
				/// <summary>
				/// The indexer is only a shorthand for At, so both share whatever index handling
				/// GetElementAt applies.
				/// </summary>
				public MeasureUnit this[int i] { get { return At(i); } }
				public MeasureUnit At(int index)
				{
					return new MeasureUnit( owner.GetElementAt( info,  index ) );
				}
				public MeasureUnit First
				{
					get 
					{
						return new MeasureUnit( owner.GetElementFirst( info ) );
					}
				}
				public MeasureUnit Last
				{
					get
					{
						return new MeasureUnit( owner.GetElementLast( info ) );
					}
				}
				/// <summary>
				/// Append asks the owner to create a new UOM element and returns it already
				/// wrapped, so the caller fills in the new element through the returned
				/// MeasureUnit.
				/// </summary>
				public MeasureUnit Append()
				{
					return new MeasureUnit( owner.CreateElement( info ) );
				}
				/// <summary>
				/// Exists is derived from Count, so each check counts the matching children again.
				/// For example, with two UOM children Count is 2 and Exists is true; with none,
				/// Count is 0 and Exists is false.
				/// </summary>
				public System.Boolean Exists { get { return this.Count > 0; } }
				public System.Int32 Count { get { return owner.CountElement( info ); } }
				public void Remove() { owner.RemoveElement( info ); }
				/// <summary>
				/// RemoveAt passes the position through to the owner together with the MemberInfo,
				/// whereas Remove passes only the MemberInfo.
				/// </summary>
				public void RemoveAt(Int32 index) { owner.RemoveElementAt( info, index); }
				public System.Collections.IEnumerator GetEnumerator()
				{
					// Enumeration asks XmlTreeOperations for the elements under owner.Node rather
					// than going through the owner's element methods. It wraps that enumerator in
					// MeasureUnit.Enumerator so foreach yields MeasureUnit objects instead of raw
					// nodes.
					return new MeasureUnit.Enumerator( Altova.Xml.XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
				}
				public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
			}
			public MemberElement_UOM UOM;
		#endregion
			/// <summary>
			/// Builds a new ComplexType metadata object on every read, taking the entry at this
			/// class's index from the binder's Types table.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_Material_StructureActualType] );
				}
			}

			/// <summary>
			/// The base constructor receives the node before any accessor field exists;
			/// instantiateMembers then creates every accessor with this wrapper as owner. Reading
			/// an accessor field before that call finishes would yield null.
			/// </summary>
			public Material_StructureActualType( System.Xml.XmlNode init ) : base(init) { instantiateMembers(); }
			private void instantiateMembers()
			{
				// Each accessor is paired with its MemberInfo from the binder's Members table
				// through the matching index constant. An accessor given the wrong index would
				// read and write a different XML member.
				CompanyNumber = new MemberAttribute_CompanyNumber(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_Material_StructureActualType_altova_CompanyNumber]);
				ModelNumber = new MemberAttribute_ModelNumber(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_Material_StructureActualType_altova_ModelNumber]);
				PartNumber = new MemberAttribute_PartNumber(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_Material_StructureActualType_altova_PartNumber]);
				RequiredQuantity = new MemberAttribute_RequiredQuantity(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_Material_StructureActualType_altova_RequiredQuantity]);
				Scrap = new MemberAttribute_Scrap(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_Material_StructureActualType_altova_Scrap]);
				REV = new MemberAttribute_REV(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_Material_StructureActualType_altova_REV]);
				Identifier = new MemberAttribute_Identifier(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_Material_StructureActualType_altova_Identifier]);
				SalesOrderNumber = new MemberAttribute_SalesOrderNumber(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_Material_StructureActualType_altova_SalesOrderNumber]);
				Item = new MemberAttribute_Item(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_Material_StructureActualType_altova_Item]);
				UOM = new MemberElement_UOM(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_Material_StructureActualType_altova_UOM]);
			}
		}

		/// <summary>
		/// <p>C# mapping for simpleType &quot;RequiredQuantityType&quot;</p>
		/// </summary>
		public class RequiredQuantityType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// RequiredQuantityType, like the other simple-type classes here, adds nothing beyond
			/// its metadata. Its instantiateMembers is empty, and it only wraps the node it is
			/// given.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_RequiredQuantityType] );
				}
			}

			public RequiredQuantityType( System.Xml.XmlNode init ) : base(init) { instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}


		/// <summary>
		/// <p>C# mapping for simpleType &quot;ScrapType&quot;</p>
		/// </summary>
		public class ScrapType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_ScrapType] );
				}
			}

			public ScrapType( System.Xml.XmlNode init ) : base(init) { instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}


		/// <summary>
		/// <p>C# mapping for simpleType &quot;REVType&quot;</p>
		/// </summary>
		public class REVType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_REVType] );
				}
			}

			public REVType( System.Xml.XmlNode init ) : base(init) { instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}


		/// <summary>
		/// <p>C# mapping for simpleType &quot;IdentifierType2&quot;</p>
		/// </summary>
		public class IdentifierType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_IdentifierType2] );
				}
			}

			public IdentifierType2( System.Xml.XmlNode init ) : base(init) { instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}


		/// <summary>
		/// <p>C# mapping for complexType &quot;LogTextType3&quot;</p>
		/// </summary>
		public class LogTextType3 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Same role as the enumerator of Material_StructureActualType: each Current read wraps
			/// the inner node in a new LogTextType3.
			/// </summary>
			internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new LogTextType3( (System.Xml.XmlNode) InnerCurrent );
					}
				}
			}
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_LogTextType3] );
				}
			}

			public LogTextType3( System.Xml.XmlNode init ) : base(init) { instantiateMembers(); }
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// This type has no accessor fields; its text is read and written through the binder's
			/// unnamed member for the type. The getter and setter each look that member up again
			/// and pass Node itself, not a located attribute or child.
			/// </summary>
			public System.String Value 
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_LogTextType3_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString( Node, mi ); 
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_LogTextType3_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue( Node, mi, value ); 
				}
			}
		}


		/// <summary>
		/// <p>C# mapping for simpleType &quot;LogTextType4&quot;</p>
		/// </summary>
		public class LogTextType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_LogTextType4] );
				}
			}

			public LogTextType4( System.Xml.XmlNode init ) : base(init) { instantiateMembers(); }
			private void instantiateMembers()
			{
			}
		}


		/// <summary>
		/// <p>C# mapping for complexType &quot;LogMessageType&quot;</p>
		/// </summary>
		public class LogMessageType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Enum ordinals double as indexes into the member's facet list, because the setter
			/// writes facets[(int)value].stringValue. The order eERROR through eXML_NOT_VALID must
			/// therefore match the facet order in the type information. Invalid (-1) has no facet.
			/// </summary>
			public enum EnumValues : int
			{
				eERROR = 0,
				eOK = 1,
				eUSER_PASSWORD_NOT_AUTHORIZED = 2,
				eXML_NOT_VALID = 3,
				Invalid = -1,
			}	
			/// <summary>
			/// Wraps each inner node in a new LogMessageType, so foreach over a node sequence
			/// yields objects whose EnumerationValue can be read directly.
			/// </summary>
			internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						return new LogMessageType( (System.Xml.XmlNode) InnerCurrent );
					}
				}
			}
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_LogMessageType] );
				}
			}

			public LogMessageType( System.Xml.XmlNode init ) : base(init) { instantiateMembers(); }
			private void instantiateMembers()
			{
			}

			public LogMessageType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					// GetEnumerationIndex receives the node's text together with 0 and 4, a range
					// matching the four real enum values. Its result is cast straight to
					// EnumValues, so text matching the facet at position 2 comes back as
					// eUSER_PASSWORD_NOT_AUTHORIZED.
					return (LogMessageType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex( mi, Altova.Xml.XmlTreeOperations.CastToString( Node, mi ), 0, 4);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					// Only 0 to 3 pass this check. For example, eXML_NOT_VALID (3) writes the
					// string of facets[3], while Invalid (-1) or a cast integer such as 4 throws
					// IndexOutOfRangeException before the node is touched.
					if ((int) value >= 0 && (int) value < 4)
						Altova.Xml.XmlTreeOperations.SetValue( Node, mi, mi.DataType.facets[(int) value].stringValue );
					else 
						throw new System.IndexOutOfRangeException();
				}
			}
			/// <summary>
			/// Value exposes the raw text that EnumerationValue interprets. Setting it writes the
			/// string as given, without the 0-to-3 check that EnumerationValue applies.
			/// </summary>
			public System.String Value 
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString( Node, mi ); 
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue( Node, mi, value ); 
				}
			}
			/// <summary>
			/// Writes an xsi:type attribute, in the XML Schema instance namespace, onto this node.
			/// Its value is the qualified name LogMessage with an empty namespace URI, which
			/// declares the element's type explicitly in the instance document.
			/// </summary>
			public void SetXsiType()
			{	
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "LogMessage", "" ) );
			}
		}
    }
}
