/*
 * Wraps one XML node as a yard location and exposes three attributes and three repeatable child
 * elements through small accessor objects that read and write that node directly. The constructor
 * passes the node to the base type. It then builds one accessor per member, pairing this instance
 * with a member descriptor looked up by index constant in the shared binder's Members table. No
 * accessor caches anything: every Value, Count, First or At call goes back to the node, so edits
 * made through another wrapper of the same node show up at once. Element accessors wrap each child
 * node in a fresh typed object (CompanyLocation, xs.stringType or YardLocation), and the nested
 * Enumerator does the same during iteration.
 */
using System;
using Altova.Types;
namespace XmlV2Class.GoodsTransferProof
{
	public class YardLocation : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Hides the base StaticInfo. Each read builds a new ComplexType around this class's entry
		/// in the binder's Types table, so two reads give two distinct objects.
		/// </summary>
		static public new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( GoodsTransferProof_TypeInfo.binder.Types[ GoodsTransferProof_TypeInfo._altova_ti_altova_YardLocation ] );
			}
		}
		/// <summary>
		/// The base constructor runs before instantiateMembers, so the accessors are created only
		/// after the base has received the node they work on.
		/// </summary>
		public YardLocation( System.Xml.XmlNode init ) : base (init)
		{
			instantiateMembers();
		}
		/// <summary>
		/// Creates accessor objects only and reads no child nodes. Because of this, building a
		/// YardLocation does not recurse through ParentYardLocation, even though that member yields
		/// YardLocation again. Calling this a second time would replace the public fields with new
		/// accessors.
		/// </summary>
		private void instantiateMembers()
		{
			Code = new global::XmlV2Class.GoodsTransferProof.YardLocation.MemberAttribute_Code( this, GoodsTransferProof_TypeInfo.binder.Members[ GoodsTransferProof_TypeInfo._altova_mi_altova_YardLocation_altova_Code ] );
			CanReceive = new global::XmlV2Class.GoodsTransferProof.YardLocation.MemberAttribute_CanReceive( this, GoodsTransferProof_TypeInfo.binder.Members[ GoodsTransferProof_TypeInfo._altova_mi_altova_YardLocation_altova_CanReceive ] );
			ERPCode = new global::XmlV2Class.GoodsTransferProof.YardLocation.MemberAttribute_ERPCode( this, GoodsTransferProof_TypeInfo.binder.Members[ GoodsTransferProof_TypeInfo._altova_mi_altova_YardLocation_altova_ERPCode ] );
			Location2 = new global::XmlV2Class.GoodsTransferProof.YardLocation.MemberElement_Location2( this, GoodsTransferProof_TypeInfo.binder.Members[ GoodsTransferProof_TypeInfo._altova_mi_altova_YardLocation_altova_Location2 ] );
			Description2 = new global::XmlV2Class.GoodsTransferProof.YardLocation.MemberElement_Description2( this, GoodsTransferProof_TypeInfo.binder.Members[ GoodsTransferProof_TypeInfo._altova_mi_altova_YardLocation_altova_Description2 ] );
			ParentYardLocation = new global::XmlV2Class.GoodsTransferProof.YardLocation.MemberElement_ParentYardLocation( this, GoodsTransferProof_TypeInfo.binder.Members[ GoodsTransferProof_TypeInfo._altova_mi_altova_YardLocation_altova_ParentYardLocation ] );
		}

		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace whose value is the
		/// qualified name YardLocation with an empty namespace.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("YardLocation", "") );
		}


		/// <summary>
		/// These fields are public and not readonly. They are set during construction, and
		/// replacing one changes which accessor callers reach through this instance; it does not
		/// change the XML.
		/// </summary>
		public MemberAttribute_Code Code;
		public MemberAttribute_CanReceive CanReceive;
		public MemberAttribute_ERPCode ERPCode;
		public MemberElement_Location2 Location2;
		public MemberElement_Description2 Description2;
		public MemberElement_ParentYardLocation ParentYardLocation;
		
		/// <summary>
		/// Adapts an enumerator over raw nodes so that iteration yields YardLocation wrappers; new
		/// hides the base type's nested Enumerator.
		/// </summary>
		internal new class Enumerator : EnumeratorBase, System.Collections.IEnumerator
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base(inner)
			{
			}
				
			public override object Current
			{
				get
				{
					// Each read of Current makes a new wrapper, so two reads at the same position
					// give distinct objects over the same node. The cast throws
					// InvalidCastException if the inner item is not an XmlNode.
					return new YardLocation( (System.Xml.XmlNode)(InnerCurrent));
				}
			}			
		}
		
		/// <summary>
		/// Accessor for the Code attribute. It holds only the owner and the member descriptor, and
		/// every call resolves the attribute on the owner's node again.
		/// </summary>
		public class MemberAttribute_Code
		{
			public MemberAttribute_Code( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner=owner;
				this.info=info;
			}
			
			public string Value
			{
				get
				{
					// Looks up the attribute on the owner's node by descriptor and converts it to
					// a string using the descriptor's type information.
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}
			
			public bool Exists()
			{
				// True only when the owner's GetAttribute returns a non-null result for this
				// descriptor.
				return !( owner.GetAttribute( info ) == null );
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
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
		}
		
		/// <summary>
		/// Same pattern as the Code accessor, except that Value converts through CastToBool and the
		/// setter passes a bool.
		/// </summary>
		public class MemberAttribute_CanReceive
		{
			public MemberAttribute_CanReceive( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner=owner;
				this.info=info;
			}
			
			public bool Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToBool( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}
			
			public bool Exists()
			{
				return !( owner.GetAttribute( info ) == null );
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
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
		}
		
		/// <summary>
		/// Same shape as the Code accessor, bound to the ERPCode descriptor instead.
		/// </summary>
		public class MemberAttribute_ERPCode
		{
			public MemberAttribute_ERPCode( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner=owner;
				this.info=info;
			}
			
			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}
			
			public bool Exists()
			{
				return !( owner.GetAttribute( info ) == null );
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
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
		}
		
		/// <summary>
		/// Collection view over the Location2 child elements. It stores no list, so Count, indexing
		/// and enumeration all query the owner's node at the moment of the call.
		/// </summary>
		public class MemberElement_Location2 : System.Collections.IEnumerable
		{
			public MemberElement_Location2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner=owner;
				this.info=info;
			}
			
			public CompanyLocation this[ int i ]
			{
				get { return At( i ); }			
			}
			
			public CompanyLocation At( int index )
			{
				// Wraps whatever node the owner returns for this index in a new CompanyLocation.
				// No range check happens here; out-of-range handling is left to GetElementAt.
				return new CompanyLocation( owner.GetElementAt( info, index ) );
			}
			
			public CompanyLocation First
			{
				get
				{
					return new CompanyLocation( owner.GetElementFirst( info ) );
				}
			}
			
			public CompanyLocation Last
			{
				get
				{
					return new CompanyLocation( owner.GetElementLast( info ) );
				}
			}
			
			/// <summary>
			/// Asks the owner to create a new child element for this member and returns it wrapped,
			/// so the caller populates the new element through the returned object.
			/// </summary>
			public CompanyLocation Append()
			{
				return new CompanyLocation( owner.CreateElement( info ) );
			}			
			
			/// <summary>
			/// Derived from Count, so each read performs a full count. With no matching children,
			/// Count is 0 and this is false.
			/// </summary>
			public bool Exists
			{
				get
				{
					return Count > 0;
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
			
			/// <summary>
			/// The index goes straight to the owner's RemoveElementAt with no bounds check here.
			/// </summary>
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt( info, index );
			}
		
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Takes the matching children from the owner's node and wraps their enumerator in
				// CompanyLocation.Enumerator, so foreach yields CompanyLocation objects rather
				// than raw nodes.
				return new global::XmlV2Class.GoodsTransferProof.CompanyLocation.Enumerator( Altova.Xml.XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element( info );
				}
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
		}
		
		/// <summary>
		/// Same collection pattern for Description2, with each child wrapped as xs.stringType.
		/// </summary>
		public class MemberElement_Description2 : System.Collections.IEnumerable
		{
			public MemberElement_Description2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner=owner;
				this.info=info;
			}
			
			public xs.stringType this[ int i ]
			{
				get { return At( i ); }			
			}
			
			public xs.stringType At( int index )
			{
				return new XmlV2Class.GoodsTransferProof.xs.stringType( owner.GetElementAt( info, index ) );
			}
			
			public xs.stringType First
			{
				get
				{
					return new XmlV2Class.GoodsTransferProof.xs.stringType( owner.GetElementFirst( info ) );
				}
			}
			
			public xs.stringType Last
			{
				get
				{
					return new XmlV2Class.GoodsTransferProof.xs.stringType( owner.GetElementLast( info ) );
				}
			}
			
			public xs.stringType Append()
			{
				return new XmlV2Class.GoodsTransferProof.xs.stringType( owner.CreateElement( info ) );
			}			
			
			public bool Exists
			{
				get
				{
					return Count > 0;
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
		
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.GoodsTransferProof.xs.stringType.Enumerator( Altova.Xml.XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element( info );
				}
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
		}
		
		/// <summary>
		/// Self-referencing member: each child is wrapped in another YardLocation, which has its
		/// own ParentYardLocation. Nested locations can therefore be walked one level per access.
		/// </summary>
		public class MemberElement_ParentYardLocation : System.Collections.IEnumerable
		{
			public MemberElement_ParentYardLocation( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner=owner;
				this.info=info;
			}
			
			public YardLocation this[ int i ]
			{
				get { return At( i ); }			
			}
			
			public YardLocation At( int index )
			{
				return new YardLocation( owner.GetElementAt( info, index ) );
			}
			
			public YardLocation First
			{
				get
				{
					return new YardLocation( owner.GetElementFirst( info ) );
				}
			}
			
			public YardLocation Last
			{
				get
				{
					return new YardLocation( owner.GetElementLast( info ) );
				}
			}
			
			public YardLocation Append()
			{
				return new YardLocation( owner.CreateElement( info ) );
			}			
			
			public bool Exists
			{
				get
				{
					return Count > 0;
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
		
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Uses this class's own nested Enumerator, so iteration yields YardLocation
				// wrappers for the child nodes.
				return new global::XmlV2Class.GoodsTransferProof.YardLocation.Enumerator( Altova.Xml.XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element( info );
				}
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
		}
		
		}
}
