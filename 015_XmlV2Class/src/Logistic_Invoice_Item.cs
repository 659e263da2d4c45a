/*
 * Wraps nodes of a System.Xml document in typed objects and describes them through schema metadata
 * kept in Logistic_Invoice_Item_TypeInfo.binder. Four classes (ReceptionCondition, RelationType,
 * ReleaseOrderType, RouteType) have no attributes or child elements and carry only an EnumValues
 * list. Release_ItemReference builds one accessor object per attribute and child element when it
 * is constructed. Each accessor keeps the owning wrapper and a MemberInfo, and it reads or writes
 * the owner's node on every call, so no value is cached. Wrapper objects are created anew on each
 * access, so two reads of the same child give distinct objects over the same node.
 */
namespace XmlV2Class.Logistic_Invoice_Item
{
	using System;
	using System.Collections;
	using System.Xml;
	using Altova.Xml;

	#pragma warning disable 1591
	public class ReceptionCondition : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// Builds a new SimpleType on every read from the binder's Types table, indexed by this
		/// type's constant, so callers should not compare the results by reference.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ReceptionCondition] );
			}
		}
		
		/// <summary>
		/// Hands the node to TypeBase, which keeps it as Node; instantiateMembers has nothing to
		/// set up because this type has no attributes or child elements.
		/// </summary>
		public ReceptionCondition( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#pragma warning restore 1591
		/// <summary>
		/// The choices count up from 0 in declaration order, so reordering them changes what a
		/// stored integer means; Invalid sits outside that range at -1.
		/// </summary>
		public enum EnumValues : int
		{
			/// <summary>
			/// GOOD
			/// </summary>
			eGOOD = 0,
			/// <summary>
			/// BAD
			/// </summary>
			eBAD = 1,
			/// <summary>
			/// Unknown value. The value does not match any available choice
			/// </summary>
			Invalid = -1,
		};
	}

	#pragma warning disable 1591
	/// <summary>
	/// Same shape as ReceptionCondition: a memberless wrapper whose StaticInfo points at its own
	/// binder entry, plus its own EnumValues.
	/// </summary>
	public class RelationType : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_RelationType] );
			}
		}
		
		public RelationType( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#pragma warning restore 1591
		public enum EnumValues : int
		{
			/// <summary>
			/// CLIENT
			/// </summary>
			eCLIENT = 0,
			/// <summary>
			/// SUPPLIER
			/// </summary>
			eSUPPLIER = 1,
			/// <summary>
			/// Unknown value. The value does not match any available choice
			/// </summary>
			Invalid = -1,
		};
	}

	#pragma warning disable 1591
	/// <summary>
	/// Memberless wrapper like the two classes above, but with three choices, 0 to 2, before
	/// Invalid.
	/// </summary>
	public class ReleaseOrderType : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ReleaseOrderType] );
			}
		}
		
		public ReleaseOrderType( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#pragma warning restore 1591
		public enum EnumValues : int
		{
			/// <summary>
			/// PURCHASE
			/// </summary>
			ePURCHASE = 0,
			/// <summary>
			/// SALES
			/// </summary>
			eSALES = 1,
			/// <summary>
			/// RESHIPMENT
			/// </summary>
			eRESHIPMENT = 2,
			/// <summary>
			/// Unknown value. The value does not match any available choice
			/// </summary>
			Invalid = -1,
		};
	}

	#pragma warning disable 1591
	public class Release_ItemReference : Altova.Xml.TypeBase
	{
		/// <summary>
		/// These public fields are assigned once, by instantiateMembers during construction, and
		/// are non-null afterwards; assigning them again from outside replaces the accessor that
		/// reads this wrapper's node.
		/// </summary>
		public Release_ItemReference.MemberAttribute_CompanyNumber CompanyNumber;
		public Release_ItemReference.MemberAttribute_OrderNumber OrderNumber;
		public Release_ItemReference.MemberAttribute_Item Item;
		public Release_ItemReference.MemberAttribute_ReleaseNumber ReleaseNumber;
		public Release_ItemReference.MemberElement_Release_Item2 Release_Item2;
		public Release_ItemReference.MemberElement_Log2 Log2;
		
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_Release_ItemReference] );
			}
		}
		
		public Release_ItemReference( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}
		
		/// <summary>
		/// Pairs each accessor with this wrapper as owner and with its own MemberInfo from
		/// binder.Members; it runs inside the constructor so every field is ready before the caller
		/// first uses it.
		/// </summary>
		private void instantiateMembers()
		{
			CompanyNumber = new Release_ItemReference.MemberAttribute_CompanyNumber( this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber] );
			OrderNumber = new Release_ItemReference.MemberAttribute_OrderNumber( this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber] );
			Item = new Release_ItemReference.MemberAttribute_Item( this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item] );
			ReleaseNumber = new Release_ItemReference.MemberAttribute_ReleaseNumber( this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber] );
			Release_Item2 = new Release_ItemReference.MemberElement_Release_Item2( this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2] );
			Log2 = new Release_ItemReference.MemberElement_Log2( this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2] );
		}
		
		public void SetXsiType()
		{
			// Writes an xsi:type attribute in the XMLSchema-instance namespace whose value names
			// Release_ItemReference with an empty namespace URI.
			XmlTreeOperations.SetAttribute( this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "Release_ItemReference", "" ) );
		}
		
		#pragma warning restore 1591
		/// <summary>
		/// Declared with new to hide the base Enumerator, so that enumeration yields
		/// Release_ItemReference instead of the base wrapper; Current wraps the inner XmlNode in a
		/// fresh object on every read.
		/// </summary>
		internal new class Enumerator : EnumeratorBase, global::System.Collections.IEnumerator
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner ) {}
			public override object Current
			{
				get
				{
					return new Release_ItemReference( (System.Xml.XmlNode) InnerCurrent );
				}
			}
		}
		#pragma warning disable 1591
		/// <summary>
		/// Accessor for a single attribute: Value looks up the attribute on the owner's node
		/// through info on each get, and each set writes through SetValue, so changes show up at
		/// once in the XML tree.
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CompanyNumber( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info ), info );
				}
				set
				{
					XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}
			/// <summary>
			/// Existence is tested on the owner by the same MemberInfo, so it agrees with what
			/// Value and Remove address.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute( info ) != null;
			}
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
		#pragma warning restore 1591

		#pragma warning disable 1591
		/// <summary>
		/// Same pattern as MemberAttribute_CompanyNumber, bound to the OrderNumber MemberInfo.
		/// </summary>
		public class MemberAttribute_OrderNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_OrderNumber( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info ), info );
				}
				set
				{
					XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}
			public bool Exists()
			{
				return owner.GetAttribute( info ) != null;
			}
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
		#pragma warning restore 1591

		#pragma warning disable 1591
		/// <summary>
		/// Same pattern as MemberAttribute_CompanyNumber, bound to the Item MemberInfo.
		/// </summary>
		public class MemberAttribute_Item
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Item( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info ), info );
				}
				set
				{
					XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}
			public bool Exists()
			{
				return owner.GetAttribute( info ) != null;
			}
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
		#pragma warning restore 1591

		#pragma warning disable 1591
		/// <summary>
		/// Same pattern as MemberAttribute_CompanyNumber, bound to the ReleaseNumber MemberInfo.
		/// </summary>
		public class MemberAttribute_ReleaseNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ReleaseNumber( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info ), info );
				}
				set
				{
					XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}
			public bool Exists()
			{
				return owner.GetAttribute( info ) != null;
			}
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
		#pragma warning restore 1591
	#pragma warning disable 1591
		/// <summary>
		/// Accessor for a repeatable child element: each lookup goes through the owner with this
		/// MemberInfo, and each child node it returns is wrapped in a new Release_Item.
		/// </summary>
		public class MemberElement_Release_Item2 : global::System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Release_Item2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info ) { this.owner = owner; this.info = info; }
			public XmlV2Class.Logistic_Invoice_Item.Release_Item this[int i]
			{
				get
				{
					return At( i );
				}
			}
			/// <summary>
			/// Index i counts only the children that match info, for example At(1) is the second
			/// such child, not the second child node overall.
			/// </summary>
			public XmlV2Class.Logistic_Invoice_Item.Release_Item At( int index )
			{
				return new XmlV2Class.Logistic_Invoice_Item.Release_Item( owner.GetElementAt( info, index ) );
			}
			public XmlV2Class.Logistic_Invoice_Item.Release_Item First
			{
				get
				{
					return new XmlV2Class.Logistic_Invoice_Item.Release_Item( owner.GetElementFirst( info ) );
				}
			}
			public XmlV2Class.Logistic_Invoice_Item.Release_Item Last
			{
				get
				{
					return new XmlV2Class.Logistic_Invoice_Item.Release_Item( owner.GetElementLast( info ) );
				}
			}
			/// <summary>
			/// Creates a new child node through the owner and returns its wrapper, so fields can be
			/// filled right after appending.
			/// </summary>
			public XmlV2Class.Logistic_Invoice_Item.Release_Item Append()
			{
				return new XmlV2Class.Logistic_Invoice_Item.Release_Item( owner.CreateElement( info ) );
			}
			/// <summary>
			/// Derived from Count, so it counts the matching children on every call rather than
			/// stopping at the first.
			/// </summary>
			public bool Exists
			{
				get
				{
					return this.Count > 0;
				}
			}
			public int Count
			{
				get
				{
					return owner.CountElement( info );
				}
			}
			/// <summary>
			/// Remove goes through RemoveElement with info alone, while RemoveAt names one
			/// position; after RemoveAt, later indexes shift down by one.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement( info );
			}
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt( info, index );
			}
			/// <summary>
			/// Wraps the raw node enumerator in Release_Item.Enumerator so that foreach yields
			/// Release_Item objects and not bare XmlNodes.
			/// </summary>
			public global::System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.Logistic_Invoice_Item.Release_Item.Enumerator( XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element( info );
				}
			}
		}
		#pragma warning restore 1591
	#pragma warning disable 1591
		/// <summary>
		/// Same shape as MemberElement_Release_Item2, but each child node is wrapped in Log.
		/// </summary>
		public class MemberElement_Log2 : global::System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Log2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info ) { this.owner = owner; this.info = info; }
			public Log this[int i]
			{
				get
				{
					return At( i );
				}
			}
			public Log At( int index )
			{
				return new Log( owner.GetElementAt( info, index ) );
			}
			public Log First
			{
				get
				{
					return new Log( owner.GetElementFirst( info ) );
				}
			}
			public Log Last
			{
				get
				{
					return new Log( owner.GetElementLast( info ) );
				}
			}
			/// <summary>
			/// Adds a child through CreateElement on the owner and wraps it in a Log, ready to be
			/// filled.
			/// </summary>
			public Log Append()
			{
				return new Log( owner.CreateElement( info ) );
			}
			public bool Exists
			{
				get
				{
					return this.Count > 0;
				}
			}
			public int Count
			{
				get
				{
					return owner.CountElement( info );
				}
			}
			public void Remove()
			{
				owner.RemoveElement( info );
			}
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt( info, index );
			}
			/// <summary>
			/// The enumerator comes from GetElements on the owner's node and is wrapped in
			/// Log.Enumerator, so foreach yields Log objects.
			/// </summary>
			public global::System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.Logistic_Invoice_Item.Log.Enumerator( XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element( info );
				}
			}
		}

		#pragma warning restore 1591
	}

	#pragma warning disable 1591
	/// <summary>
	/// Memberless wrapper like ReceptionCondition, with its own binder entry for StaticInfo.
	/// </summary>
	public class RouteType : Altova.Xml.TypeBase
	{
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_RouteType] );
			}
		}
		
		public RouteType( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#pragma warning restore 1591
		/// <summary>
		/// Six choices numbered 0 to 5 in declaration order, with Invalid at -1 as in the other
		/// lists.
		/// </summary>
		public enum EnumValues : int
		{
			/// <summary>
			/// DTD
			/// </summary>
			eDTD = 0,
			/// <summary>
			/// DTPO
			/// </summary>
			eDTPO = 1,
			/// <summary>
			/// DTPD
			/// </summary>
			eDTPD = 2,
			/// <summary>
			/// PTP
			/// </summary>
			ePTP = 3,
			/// <summary>
			/// POTD
			/// </summary>
			ePOTD = 4,
			/// <summary>
			/// PDTD
			/// </summary>
			ePDTD = 5,
			/// <summary>
			/// Unknown value. The value does not match any available choice
			/// </summary>
			Invalid = -1,
		};
	}
} // namespace XmlV2Class.Logistic_Invoice_Item
