/*
 * Wraps one XML node as a yard reception and exposes six attributes and seven repeatable child
 * elements through accessor objects that read and write that node on every call. Construction
 * passes the node to the base type, then builds each accessor from this instance and a member
 * descriptor taken by index constant from the shared binder's Members table. Attribute accessors
 * convert text to string, bool or Altova DateTime on read and write through SetValue. The
 * Condition accessor also maps its text to a two-member enumeration. Element accessors count,
 * index, append, remove and enumerate children, wrapping each child node in a fresh typed object
 * such as Guardhouse, Entity or AttachedDocument.
 */
using System;
using Altova.Types;
namespace XmlV2Class.GoodsTransferProof
{
	public class YardReception : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Hides the base StaticInfo and returns a new ComplexType around this class's entry in the
		/// binder's Types table on each read.
		/// </summary>
		static public new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( GoodsTransferProof_TypeInfo.binder.Types[ GoodsTransferProof_TypeInfo._altova_ti_altova_YardReception ] );
			}
		}
		/// <summary>
		/// The base constructor runs before instantiateMembers, so the accessors are created after
		/// the base has received the node they operate on.
		/// </summary>
		public YardReception( System.Xml.XmlNode init ) : base (init)
		{
			instantiateMembers();
		}
		/// <summary>
		/// Builds thirteen accessors and touches no child nodes, so construction cost does not
		/// depend on the size of the document. Each accessor is tied to its member only through the
		/// index constant used to fetch its descriptor.
		/// </summary>
		private void instantiateMembers()
		{
			Date = new global::XmlV2Class.GoodsTransferProof.YardReception.MemberAttribute_Date( this, GoodsTransferProof_TypeInfo.binder.Members[ GoodsTransferProof_TypeInfo._altova_mi_altova_YardReception_altova_Date ] );
			ReceivedBy = new global::XmlV2Class.GoodsTransferProof.YardReception.MemberAttribute_ReceivedBy( this, GoodsTransferProof_TypeInfo.binder.Members[ GoodsTransferProof_TypeInfo._altova_mi_altova_YardReception_altova_ReceivedBy ] );
			Condition = new global::XmlV2Class.GoodsTransferProof.YardReception.MemberAttribute_Condition( this, GoodsTransferProof_TypeInfo.binder.Members[ GoodsTransferProof_TypeInfo._altova_mi_altova_YardReception_altova_Condition ] );
			DriverName = new global::XmlV2Class.GoodsTransferProof.YardReception.MemberAttribute_DriverName( this, GoodsTransferProof_TypeInfo.binder.Members[ GoodsTransferProof_TypeInfo._altova_mi_altova_YardReception_altova_DriverName ] );
			SendTo = new global::XmlV2Class.GoodsTransferProof.YardReception.MemberAttribute_SendTo( this, GoodsTransferProof_TypeInfo.binder.Members[ GoodsTransferProof_TypeInfo._altova_mi_altova_YardReception_altova_SendTo ] );
			ReceptionWithPackingList = new global::XmlV2Class.GoodsTransferProof.YardReception.MemberAttribute_ReceptionWithPackingList( this, GoodsTransferProof_TypeInfo.binder.Members[ GoodsTransferProof_TypeInfo._altova_mi_altova_YardReception_altova_ReceptionWithPackingList ] );
			Guardhouse2 = new global::XmlV2Class.GoodsTransferProof.YardReception.MemberElement_Guardhouse2( this, GoodsTransferProof_TypeInfo.binder.Members[ GoodsTransferProof_TypeInfo._altova_mi_altova_YardReception_altova_Guardhouse2 ] );
			Location2 = new global::XmlV2Class.GoodsTransferProof.YardReception.MemberElement_Location2( this, GoodsTransferProof_TypeInfo.binder.Members[ GoodsTransferProof_TypeInfo._altova_mi_altova_YardReception_altova_Location2 ] );
			Company = new global::XmlV2Class.GoodsTransferProof.YardReception.MemberElement_Company( this, GoodsTransferProof_TypeInfo.binder.Members[ GoodsTransferProof_TypeInfo._altova_mi_altova_YardReception_altova_Company ] );
			InOuts = new global::XmlV2Class.GoodsTransferProof.YardReception.MemberElement_InOuts( this, GoodsTransferProof_TypeInfo.binder.Members[ GoodsTransferProof_TypeInfo._altova_mi_altova_YardReception_altova_InOuts ] );
			Items = new global::XmlV2Class.GoodsTransferProof.YardReception.MemberElement_Items( this, GoodsTransferProof_TypeInfo.binder.Members[ GoodsTransferProof_TypeInfo._altova_mi_altova_YardReception_altova_Items ] );
			Comments = new global::XmlV2Class.GoodsTransferProof.YardReception.MemberElement_Comments( this, GoodsTransferProof_TypeInfo.binder.Members[ GoodsTransferProof_TypeInfo._altova_mi_altova_YardReception_altova_Comments ] );
			File = new global::XmlV2Class.GoodsTransferProof.YardReception.MemberElement_File( this, GoodsTransferProof_TypeInfo.binder.Members[ GoodsTransferProof_TypeInfo._altova_mi_altova_YardReception_altova_File ] );
		}

		/// <summary>
		/// Marks the node with an xsi:type attribute in the XML Schema instance namespace holding
		/// the name YardReception with an empty namespace.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("YardReception", "") );
		}


		/// <summary>
		/// Public, non-readonly fields set during construction. Replacing one changes which
		/// accessor callers reach through this instance, not the XML.
		/// </summary>
		public MemberAttribute_Date Date;
		public MemberAttribute_ReceivedBy ReceivedBy;
		public MemberAttribute_Condition Condition;
		public MemberAttribute_DriverName DriverName;
		public MemberAttribute_SendTo SendTo;
		public MemberAttribute_ReceptionWithPackingList ReceptionWithPackingList;
		public MemberElement_Guardhouse2 Guardhouse2;
		public MemberElement_Location2 Location2;
		public MemberElement_Company Company;
		public MemberElement_InOuts InOuts;
		public MemberElement_Items Items;
		public MemberElement_Comments Comments;
		public MemberElement_File File;
		
		/// <summary>
		/// Turns an enumerator over raw nodes into one that yields YardReception wrappers; new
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
					// A fresh wrapper is built on every read of Current. The cast throws
					// InvalidCastException if the inner item is not an XmlNode.
					return new YardReception( (System.Xml.XmlNode)(InnerCurrent));
				}
			}			
		}
		
		/// <summary>
		/// Accessor for the Date attribute. Like the other attribute accessors, it keeps only the
		/// owner and descriptor and consults the node on each call.
		/// </summary>
		public class MemberAttribute_Date
		{
			public MemberAttribute_Date( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner=owner;
				this.info=info;
			}
			
			public Altova.Types.DateTime Value
			{
				get
				{
					// Finds the attribute on the owner's node and converts its text to an Altova
					// DateTime using the descriptor's type information.
					return Altova.Xml.XmlTreeOperations.CastToDateTime( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info), info);
				}
				set
				{
					// Passes the DateTime and the descriptor to SetValue; the text form that gets
					// written is determined there, not here.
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
				// Delegates removal to the owner using the same descriptor that Exists checks.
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
		/// String attribute accessor with the same read, write, presence and removal pattern as
		/// Date, bound to the ReceivedBy descriptor.
		/// </summary>
		public class MemberAttribute_ReceivedBy
		{
			public MemberAttribute_ReceivedBy( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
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
		/// String accessor for Condition that adds EnumerationValue, which maps the attribute text
		/// to and from a two-member enumeration using the descriptor's facet list.
		/// </summary>
		public class MemberAttribute_Condition
		{
			public MemberAttribute_Condition( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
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
			
			public ReceptionCondition.EnumValues EnumerationValue
			{
				// Reads the attribute as a string and asks GetEnumerationIndex for its position
				// among facets from 0 up to, but not including, 2, then casts the result to the
				// enum. How text that matches no facet is reported is decided by
				// GetEnumerationIndex.
				get { return (ReceptionCondition.EnumValues) (Altova.Xml.TypeBase.GetEnumerationIndex( info, Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info), info), 0, 2 )); }
				// Accepts only 0 and 1. For value 1 it writes facets[1].stringValue as the
				// attribute text, while a value cast from 2 or -1 throws IndexOutOfRangeException
				// before anything is written. The enum's numeric order must therefore line up with
				// the facet order.
				set { if ( (int)value >= 0 && (int)value < 2 ) Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, info.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); }
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
		}
		
		/// <summary>
		/// String accessor for DriverName, same pattern as ReceivedBy.
		/// </summary>
		public class MemberAttribute_DriverName
		{
			public MemberAttribute_DriverName( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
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
		/// String accessor for SendTo, same pattern as ReceivedBy.
		/// </summary>
		public class MemberAttribute_SendTo
		{
			public MemberAttribute_SendTo( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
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
		/// Boolean accessor: Value converts through CastToBool, and the setter passes a bool to
		/// SetValue.
		/// </summary>
		public class MemberAttribute_ReceptionWithPackingList
		{
			public MemberAttribute_ReceptionWithPackingList( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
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
		/// Collection view over the Guardhouse2 child elements. It keeps no list of its own, so
		/// every Count, index, First, Last or enumeration call queries the owner's node at that
		/// moment.
		/// </summary>
		public class MemberElement_Guardhouse2 : System.Collections.IEnumerable
		{
			public MemberElement_Guardhouse2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner=owner;
				this.info=info;
			}
			
			public Guardhouse this[ int i ]
			{
				get { return At( i ); }			
			}
			
			public Guardhouse At( int index )
			{
				// Wraps the node the owner returns for this index in a new Guardhouse. No range
				// check happens here, so out-of-range handling belongs to GetElementAt.
				return new Guardhouse( owner.GetElementAt( info, index ) );
			}
			
			public Guardhouse First
			{
				get
				{
					return new Guardhouse( owner.GetElementFirst( info ) );
				}
			}
			
			public Guardhouse Last
			{
				get
				{
					return new Guardhouse( owner.GetElementLast( info ) );
				}
			}
			
			/// <summary>
			/// Asks the owner to create a new child element for this member and returns it wrapped,
			/// ready to be filled in.
			/// </summary>
			public Guardhouse Append()
			{
				return new Guardhouse( owner.CreateElement( info ) );
			}			
			
			/// <summary>
			/// Computed from Count, so it is false exactly when the owner counts no matching child.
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
			
			/// <summary>
			/// Unlike RemoveAt, this passes only the descriptor, so which children are removed is
			/// decided by the owner's RemoveElement.
			/// </summary>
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
				// Wraps the enumerator of the owner's matching children in Guardhouse.Enumerator,
				// so foreach yields Guardhouse objects rather than nodes.
				return new XmlV2Class.GoodsTransferProof.Guardhouse.Enumerator( Altova.Xml.XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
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
		/// Same collection pattern for Location2, wrapping each child as CompanyLocation. It is a
		/// separate class from YardLocation's member of the same name, though the two have the same
		/// shape.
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
			
			public CompanyLocation Append()
			{
				return new CompanyLocation( owner.CreateElement( info ) );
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
		/// Collection view over the Company children, each wrapped as Entity.
		/// </summary>
		public class MemberElement_Company : System.Collections.IEnumerable
		{
			public MemberElement_Company( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner=owner;
				this.info=info;
			}
			
			public Entity this[ int i ]
			{
				get { return At( i ); }			
			}
			
			public Entity At( int index )
			{
				return new Entity( owner.GetElementAt( info, index ) );
			}
			
			public Entity First
			{
				get
				{
					return new Entity( owner.GetElementFirst( info ) );
				}
			}
			
			public Entity Last
			{
				get
				{
					return new Entity( owner.GetElementLast( info ) );
				}
			}
			
			public Entity Append()
			{
				return new Entity( owner.CreateElement( info ) );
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
				return new XmlV2Class.GoodsTransferProof.Entity.Enumerator( Altova.Xml.XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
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
		/// Collection view over the InOuts children, each wrapped as InOutsType.
		/// </summary>
		public class MemberElement_InOuts : System.Collections.IEnumerable
		{
			public MemberElement_InOuts( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner=owner;
				this.info=info;
			}
			
			public InOutsType this[ int i ]
			{
				get { return At( i ); }			
			}
			
			public InOutsType At( int index )
			{
				// Each call returns a new InOutsType wrapper, so two calls with the same index
				// give distinct objects over the same node.
				return new InOutsType( owner.GetElementAt( info, index ) );
			}
			
			public InOutsType First
			{
				get
				{
					return new InOutsType( owner.GetElementFirst( info ) );
				}
			}
			
			public InOutsType Last
			{
				get
				{
					return new InOutsType( owner.GetElementLast( info ) );
				}
			}
			
			public InOutsType Append()
			{
				return new InOutsType( owner.CreateElement( info ) );
			}			
			
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			
			/// <summary>
			/// Counted on every read, so a loop that checks Count on each pass sees elements
			/// appended inside the loop.
			/// </summary>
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
				return new XmlV2Class.GoodsTransferProof.InOutsType.Enumerator( Altova.Xml.XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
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
		/// Collection view over the Items children, each wrapped as ItemsType5.
		/// </summary>
		public class MemberElement_Items : System.Collections.IEnumerable
		{
			public MemberElement_Items( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner=owner;
				this.info=info;
			}
			
			public ItemsType5 this[ int i ]
			{
				get { return At( i ); }			
			}
			
			public ItemsType5 At( int index )
			{
				return new ItemsType5( owner.GetElementAt( info, index ) );
			}
			
			public ItemsType5 First
			{
				get
				{
					// Wraps the first matching child; what happens when there is none is left to
					// GetElementFirst.
					return new ItemsType5( owner.GetElementFirst( info ) );
				}
			}
			
			public ItemsType5 Last
			{
				get
				{
					return new ItemsType5( owner.GetElementLast( info ) );
				}
			}
			
			public ItemsType5 Append()
			{
				return new ItemsType5( owner.CreateElement( info ) );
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
				return new XmlV2Class.GoodsTransferProof.ItemsType5.Enumerator( Altova.Xml.XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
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
		/// Collection view over the Comments children, each wrapped as xs.stringType, like
		/// YardLocation's Description2 member.
		/// </summary>
		public class MemberElement_Comments : System.Collections.IEnumerable
		{
			public MemberElement_Comments( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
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
				// Adds a new Comments element through the owner and returns it wrapped as
				// xs.stringType so its text can be set.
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
				// Uses stringType's own Enumerator, so iteration yields xs.stringType wrappers.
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
		/// Collection view over the File children, each wrapped as AttachedDocument.
		/// </summary>
		public class MemberElement_File : System.Collections.IEnumerable
		{
			public MemberElement_File( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner=owner;
				this.info=info;
			}
			
			public AttachedDocument this[ int i ]
			{
				get { return At( i ); }			
			}
			
			public AttachedDocument At( int index )
			{
				return new AttachedDocument( owner.GetElementAt( info, index ) );
			}
			
			public AttachedDocument First
			{
				get
				{
					return new AttachedDocument( owner.GetElementFirst( info ) );
				}
			}
			
			public AttachedDocument Last
			{
				get
				{
					return new AttachedDocument( owner.GetElementLast( info ) );
				}
			}
			
			/// <summary>
			/// Creates a new File child through the owner and returns it as an AttachedDocument for
			/// the caller to populate.
			/// </summary>
			public AttachedDocument Append()
			{
				return new AttachedDocument( owner.CreateElement( info ) );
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
				// AttachedDocument.Enumerator wraps each child node only as iteration reaches it,
				// so no wrappers exist for children that are never visited.
				return new XmlV2Class.GoodsTransferProof.AttachedDocument.Enumerator( Altova.Xml.XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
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
