/*
 * Provides typed wrappers over System.Xml nodes: four classes for enumerated simple types and one,
 * Release_ItemReference, for a structure with four string attributes and two repeatable child
 * elements. Each wrapper receives its XmlNode through the TypeBase constructor and looks up its
 * type and member metadata by integer index in Purchase_Invoice_Material_Item_TypeInfo.binder. The
 * member accessor objects keep only the owning wrapper and a MemberInfo. Every read or write
 * therefore goes straight to the owner's current node through XmlTreeOperations or TypeBase
 * helpers, and nothing is cached here. The nested Enumerator classes turn raw node enumerations
 * into a new wrapper object each time an item is read.
 */
using System;
using System.Collections;
using System.Xml;
using System.Reflection;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class
{
	namespace Purchase_Invoice_Material_Item
	{
		/// <summary>
		///   Represents the ReceptionCondition enumerated type.
		/// </summary>
		public class ReceptionCondition : Altova.Xml.TypeBase
		{
			/// <summary>
			/// The members take C# default numbering from zero in declaration order, so eGOOD is 0
			/// and eBAD is 1. Invalid is pinned to -1 so that it can never collide with a real
			/// value.
			/// </summary>
			public enum EnumValues
			{
				eGOOD,
				eBAD,
				Invalid = -1
			}
			
			/// <summary>
			/// Each read builds a new SimpleType around the metadata entry at the
			/// ReceptionCondition index of binder.Types, so two reads return distinct objects that
			/// describe the same type.
			/// </summary>
			static public Altova.Xml.Meta.SimpleType StaticInfo {
				get
				{
					return new Altova.Xml.Meta.SimpleType( Purchase_Invoice_Material_Item_TypeInfo.binder.Types[ Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ReceptionCondition ] );
				}
			}
			
			#region Constructors and destructors

			/// <summary>
			/// The base constructor stores the node before instantiateMembers runs. This order
			/// matters for structures whose member setup passes this to accessors.
			/// </summary>
			public ReceptionCondition( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
			}
			
			#endregion // Constructors and destructors
	            
		}
		/// <summary>
		///   Represents the RelationType enumerated type.
		/// </summary>
		public class RelationType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Numbered like the other enumerations: eCLIENT is 0, eSUPPLIER is 1 and Invalid is
			/// -1.
			/// </summary>
			public enum EnumValues
			{
				eCLIENT,
				eSUPPLIER,
				Invalid = -1
			}
			
			static public Altova.Xml.Meta.SimpleType StaticInfo {
				get
				{
					return new Altova.Xml.Meta.SimpleType( Purchase_Invoice_Material_Item_TypeInfo.binder.Types[ Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_RelationType ] );
				}
			}
			
			#region Constructors and destructors

			public RelationType( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
			}
			
			#endregion // Constructors and destructors
	            
		}
		/// <summary>
		///   Represents the ReleaseOrderType enumerated type.
		/// </summary>
		public class ReleaseOrderType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// ePurchase_Release is 0, eSales_Release is 1 and eReshipment_Release is 2. Invalid
			/// stays at -1, outside that range.
			/// </summary>
			public enum EnumValues
			{
				ePurchase_Release,
				eSales_Release,
				eReshipment_Release,
				Invalid = -1
			}
			
			static public Altova.Xml.Meta.SimpleType StaticInfo {
				get
				{
					return new Altova.Xml.Meta.SimpleType( Purchase_Invoice_Material_Item_TypeInfo.binder.Types[ Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ReleaseOrderType ] );
				}
			}
			
			#region Constructors and destructors

			public ReleaseOrderType( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
			}
			
			#endregion // Constructors and destructors
	            
		}
		/// <summary>
		///   Represents the Release_ItemReference structure.
		/// </summary>
		public class Release_ItemReference : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns a ComplexType rather than a SimpleType because this entry in binder.Types
			/// carries attributes and child elements; a new wrapper is created on every read.
			/// </summary>
			static public Altova.Xml.Meta.ComplexType StaticInfo {
				get
				{
					return new Altova.Xml.Meta.ComplexType( Purchase_Invoice_Material_Item_TypeInfo.binder.Types[ Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_Release_ItemReference ] );
				}
			}
			
			#region Constructors and destructors

			public Release_ItemReference( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}
			
			/// <summary>
			/// Creates one accessor per schema member, each bound to this wrapper and to its own
			/// entry in binder.Members. Because the accessors store the owner rather than the node,
			/// they always act on whatever node the owner holds when they are called. The fields
			/// below stay null until this method has run.
			/// </summary>
			private void instantiateMembers()
			{
				CompanyNumber = new Release_ItemReference.MemberAttribute_CompanyNumber( this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[ Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber ] );
				OrderNumber = new Release_ItemReference.MemberAttribute_OrderNumber( this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[ Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber ] );
				Item = new Release_ItemReference.MemberAttribute_Item( this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[ Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item ] );
				ReleaseNumber = new Release_ItemReference.MemberAttribute_ReleaseNumber( this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[ Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber ] );
				Release_Item2 = new Release_ItemReference.MemberElement_Release_Item2( this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[ Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2 ] );
				Log2 = new Release_ItemReference.MemberElement_Log2( this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[ Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2 ] );
			}
			
			#endregion // Constructors and destructors
	    
			#region Data Members
			
			/// <summary>
			/// Public fields rather than properties; reassigning one would unbind that member from
			/// its metadata entry.
			/// </summary>
			public Release_ItemReference.MemberAttribute_CompanyNumber CompanyNumber;
			public Release_ItemReference.MemberAttribute_OrderNumber OrderNumber;
			public Release_ItemReference.MemberAttribute_Item Item;
			public Release_ItemReference.MemberAttribute_ReleaseNumber ReleaseNumber;
			public Release_ItemReference.MemberElement_Release_Item2 Release_Item2;
			public Release_ItemReference.MemberElement_Log2 Log2;
		            
			#endregion // Data Members
			
			#region Services

			/// <summary>
			/// Writes an xsi:type attribute in the XML Schema instance namespace, whose value is
			/// the qualified name Release_ItemReference with an empty namespace. This marks the
			/// node explicitly with this type.
			/// </summary>
			public void SetXsiType()
			{
				XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "Release_ItemReference", "" ) );
			}
			
			#endregion // Services
	        
			#region Aggregates

			/// <summary>
			/// Adapts an enumerator over raw XML nodes into one that yields Release_ItemReference
			/// wrappers.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator( System.Collections.IEnumerator inner ) : base( inner )
				{
				}
	            
				public override Object Current { 
					get
					{
						// Each read of Current casts the inner item to XmlNode and wraps it anew,
						// so repeated reads of the same position give different wrapper objects
						// over one node. An item that is not an XmlNode raises
						// InvalidCastException.
						return new Release_ItemReference( (System.Xml.XmlNode) InnerCurrent );
					}
				}
			}
	    
			//
			// Attributes
			//
			public class MemberAttribute_CompanyNumber
			{
				/// <summary>
				/// Reports presence by checking whether the owner's attribute lookup for this
				/// member returns non-null, so an attribute that is present but empty still counts
				/// as existing.
				/// </summary>
				public bool Exists()
				{
					return owner.GetAttribute( info ) != null;
				}
				
				public void Remove()
				{
					owner.RemoveAttribute( info );
				}
	            
				/// <summary>
				/// The getter locates the attribute on the owner's node and converts it to a string
				/// using the member's metadata. The setter hands the raw string to SetValue, which
				/// applies it to the node for this member.
				/// </summary>
				public string Value {
					get
					{
						return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info  );
					}
					set
					{
						Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value );
					}
				}
	            
				/// <summary>
				/// Exposes this member's metadata as a new Meta.Attribute wrapper on each read.
				/// </summary>
				public Altova.Xml.Meta.Attribute Info {
					get
					{
						return new Altova.Xml.Meta.Attribute( info );
					}
				}
	            
	            #region Constructors and Destructors
	            
	            /// <summary>
	            /// Both arguments are stored as given, without checks. A null owner surfaces only
	            /// later, as a NullReferenceException on first use.
	            /// </summary>
	            public MemberAttribute_CompanyNumber( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
	            {
	            	this.owner = owner;
	            	this.info = info;
	            }
	            
	            #endregion // Constructors and Destructors
	            
	            #region Data Members
				/// <summary>
				/// The owner supplies the live XML node; info identifies which attribute of that
				/// node this accessor reads and writes.
				/// </summary>
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
	            #endregion // Data Members
	        }
			//
			// Attributes
			//
			public class MemberAttribute_OrderNumber
			{
				/// <summary>
				/// Same presence test as CompanyNumber, applied to the OrderNumber metadata entry.
				/// </summary>
				public bool Exists()
				{
					return owner.GetAttribute( info ) != null;
				}
				
				public void Remove()
				{
					owner.RemoveAttribute( info );
				}
	            
				/// <summary>
				/// Reads and writes the OrderNumber attribute directly on the owner's current node,
				/// with no cached copy.
				/// </summary>
				public string Value {
					get
					{
						return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info  );
					}
					set
					{
						Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value );
					}
				}
	            
				public Altova.Xml.Meta.Attribute Info {
					get
					{
						return new Altova.Xml.Meta.Attribute( info );
					}
				}
	            
	            #region Constructors and Destructors
	            
	            public MemberAttribute_OrderNumber( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
	            {
	            	this.owner = owner;
	            	this.info = info;
	            }
	            
	            #endregion // Constructors and Destructors
	            
	            #region Data Members
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
	            #endregion // Data Members
	        }
			//
			// Attributes
			//
			public class MemberAttribute_Item
			{
				/// <summary>
				/// Presence test for the Item attribute, following the same null-comparison rule.
				/// </summary>
				public bool Exists()
				{
					return owner.GetAttribute( info ) != null;
				}
				
				public void Remove()
				{
					owner.RemoveAttribute( info );
				}
	            
				/// <summary>
				/// The getter and setter go through the same XmlTreeOperations calls as the other
				/// attributes, keyed by the Item member entry.
				/// </summary>
				public string Value {
					get
					{
						return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info  );
					}
					set
					{
						Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value );
					}
				}
	            
				public Altova.Xml.Meta.Attribute Info {
					get
					{
						return new Altova.Xml.Meta.Attribute( info );
					}
				}
	            
	            #region Constructors and Destructors
	            
	            public MemberAttribute_Item( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
	            {
	            	this.owner = owner;
	            	this.info = info;
	            }
	            
	            #endregion // Constructors and Destructors
	            
	            #region Data Members
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
	            #endregion // Data Members
	        }
			//
			// Attributes
			//
			public class MemberAttribute_ReleaseNumber
			{
				/// <summary>
				/// Presence test for the ReleaseNumber attribute.
				/// </summary>
				public bool Exists()
				{
					return owner.GetAttribute( info ) != null;
				}
				
				public void Remove()
				{
					owner.RemoveAttribute( info );
				}
	            
				/// <summary>
				/// Reads and writes ReleaseNumber on the owner's node at the moment of each call.
				/// </summary>
				public string Value {
					get
					{
						return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info  );
					}
					set
					{
						Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value );
					}
				}
	            
				public Altova.Xml.Meta.Attribute Info {
					get
					{
						return new Altova.Xml.Meta.Attribute( info );
					}
				}
	            
	            #region Constructors and Destructors
	            
	            public MemberAttribute_ReleaseNumber( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
	            {
	            	this.owner = owner;
	            	this.info = info;
	            }
	            
	            #endregion // Constructors and Destructors
	            
	            #region Data Members
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
	            #endregion // Data Members
	        }

			/// <summary>
			///   Provides services for accessing the corresponding element.
			/// </summary>
	        public class MemberElement_Release_Item2 : System.Collections.IEnumerable
	        {
	            #region Data Members
	            /// <summary>
	            /// Element accessors keep the same owner and info pair as attribute accessors, but
	            /// they address a sequence of child elements.
	            /// </summary>
	            Altova.Xml.TypeBase owner;
	            Altova.TypeInfo.MemberInfo info;
	            #endregion // Data Members
	            
	            #region Constructors and Destructors
	            
	            public MemberElement_Release_Item2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
	            {
	            	this.owner = owner;
	            	this.info = info;
	            }
	            
	            #endregion // Constructors and Destructors
	    
	            #region Indexers
	            
	            /// <summary>
	            /// Delegates to At, so indexing and At behave the same for out-of-range positions.
	            /// </summary>
	            public Release_Item this[ int i ] {
	            	get
					{
	            		return At( i );
					}
	            }
	            
	            #endregion // Indexers
	            
	            #region Services
	            
	            /// <summary>
	            /// Fetches the child at the given position from the owner and wraps it as
	            /// Release_Item; whatever GetElementAt returns for a bad index is passed into the
	            /// wrapper unchanged.
	            /// </summary>
	            public Release_Item At( int index )
	            {
	            	return new Release_Item( owner.GetElementAt( info, index ) );
	            }
	            
				/// <summary>
				/// Each read wraps the owner's first matching child anew. Last below does the same
				/// for the final child.
				/// </summary>
				public Release_Item First
				{
					get
					{
						return new Release_Item( owner.GetElementFirst( info ) );
					}
				}
	            
				public Release_Item Last
				{
					get
					{
						return new Release_Item( owner.GetElementLast( info ) );
					}
				}
	            
	            /// <summary>
	            /// Adds a new child element for this member through the owner and returns it
	            /// already wrapped, ready for its own members to be filled in.
	            /// </summary>
	            public Release_Item Append()
	            {
	            	return new Release_Item( owner.CreateElement( info ) );
	            }
	            
	            /// <summary>
	            /// Derived from Count, so each check asks the owner to count matching children
	            /// rather than stopping at the first one.
	            /// </summary>
	            public bool Exists
	            {
	            	get
					{
						return Count > 0;
					}
	            }
	            
	            /// <summary>
	            /// Recomputed on every read, so it reflects elements added or removed since the
	            /// last call. A loop over Count and At therefore sees changes made inside the loop.
	            /// </summary>
	            public int Count {
	            	get
					{
						return owner.CountElement( info );
					}
	            }
	            
	            /// <summary>
	            /// Remove goes through the owner's RemoveElement for this member as a whole, while
	            /// RemoveAt takes a position.
	            /// </summary>
	            public void Remove()
	            {
	            	owner.RemoveElement( info );
	            }
	            
	            /// <summary>
	            /// Positions after the removed one shift, so deleting while looping forward by
	            /// index skips elements unless the index is adjusted.
	            /// </summary>
	            public void RemoveAt( int index )
	            {
	            	owner.RemoveElementAt( info, index );
	            }
	            
	            #endregion // Services
	            
	            #region IEnumerable Members
	            
	            /// <summary>
	            /// Enumerates the matching children of the owner's node as found when this is
	            /// called, and wraps each one through Release_Item.Enumerator.
	            /// </summary>
	            public System.Collections.IEnumerator GetEnumerator()
	            {
	            	return new Release_Item.Enumerator( XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
	            }
	            
	            #endregion // IEnumerable Members
	            
	            #region Meta
	            
	            /// <summary>
	            /// Element metadata for this member, rebuilt as a new Meta.Element on each read.
	            /// </summary>
	            public Altova.Xml.Meta.Element Info {
	            	get
					{
						return new Altova.Xml.Meta.Element( info );
					}
	            }
	            
	            #endregion // Meta
	        }
		
			/// <summary>
			///   Provides services for accessing the corresponding element.
			/// </summary>
	        public class MemberElement_Log2 : System.Collections.IEnumerable
	        {
	            #region Data Members
	            Altova.Xml.TypeBase owner;
	            Altova.TypeInfo.MemberInfo info;
	            #endregion // Data Members
	            
	            #region Constructors and Destructors
	            
	            public MemberElement_Log2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
	            {
	            	this.owner = owner;
	            	this.info = info;
	            }
	            
	            #endregion // Constructors and Destructors
	    
	            #region Indexers
	            
	            /// <summary>
	            /// Mirrors the Release_Item2 accessor, but yields Log wrappers for the Log2 member.
	            /// </summary>
	            public Log this[ int i ] {
	            	get
					{
	            		return At( i );
					}
	            }
	            
	            #endregion // Indexers
	            
	            #region Services
	            
	            /// <summary>
	            /// Wraps the child at the given position as Log; an invalid index behaves as
	            /// GetElementAt decides.
	            /// </summary>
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
	            /// Creates a new Log child under the owner's node and returns it wrapped.
	            /// </summary>
	            public Log Append()
	            {
	            	return new Log( owner.CreateElement( info ) );
	            }
	            
	            /// <summary>
	            /// True when at least one Log2 child is counted; it costs a full count each time.
	            /// </summary>
	            public bool Exists
	            {
	            	get
					{
						return Count > 0;
					}
	            }
	            
	            public int Count {
	            	get
					{
						// Not cached; each read queries the owner's node again.
						return owner.CountElement( info );
					}
	            }
	            
	            public void Remove()
	            {
	            	owner.RemoveElement( info );
	            }
	            
	            public void RemoveAt( int index )
	            {
	            	// Removing by index shifts later Log2 children down by one position.
	            	owner.RemoveElementAt( info, index );
	            }
	            
	            #endregion // Services
	            
	            #region IEnumerable Members
	            
	            /// <summary>
	            /// Iterates the Log2 children present on the owner's node at call time and wraps
	            /// each as Log.
	            /// </summary>
	            public System.Collections.IEnumerator GetEnumerator()
	            {
	            	return new Log.Enumerator( XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
	            }
	            
	            #endregion // IEnumerable Members
	            
	            #region Meta
	            
	            public Altova.Xml.Meta.Element Info {
	            	get
					{
						return new Altova.Xml.Meta.Element( info );
					}
	            }
	            
	            #endregion // Meta
	        }
	    
			#endregion // Aggregates
		}
		/// <summary>
		///   Represents the RouteType enumerated type.
		/// </summary>
		public class RouteType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Six route values numbered 0 to 5 in order, from eDOOR_TO_DOOR as 0 to
			/// ePORT__D__TO_DOOR as 5. Invalid is -1.
			/// </summary>
			public enum EnumValues
			{
				eDOOR_TO_DOOR,
				eDOOR_TO_PORT__O_,
				eDOOR_TO_PORT__D_,
				ePORT_TO_PORT,
				ePORT__O__TO_DOOR,
				ePORT__D__TO_DOOR,
				Invalid = -1
			}
			
			/// <summary>
			/// A new SimpleType over the RouteType entry of binder.Types is created on each read.
			/// </summary>
			static public Altova.Xml.Meta.SimpleType StaticInfo {
				get
				{
					return new Altova.Xml.Meta.SimpleType( Purchase_Invoice_Material_Item_TypeInfo.binder.Types[ Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_RouteType ] );
				}
			}
			
			#region Constructors and destructors

			/// <summary>
			/// Like the other enumeration wrappers, it keeps only the node given to the base
			/// constructor and has no member accessors.
			/// </summary>
			public RouteType( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
			}
			
			#endregion // Constructors and destructors
	            
		}
	}
}
