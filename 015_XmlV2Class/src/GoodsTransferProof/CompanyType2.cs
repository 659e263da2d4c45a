/*
 * Wraps one XML element node as a company record, with typed access to three attributes and two
 * repeatable child elements. The constructor passes the node to the base class, then
 * instantiateMembers builds one accessor object per member. Each accessor holds this object as its
 * owner, plus a member descriptor from the shared GoodsTransferProof_TypeInfo.binder table.
 * Accessors store no data of their own: every read, write, count or removal goes through the
 * owner's Node at the time of the call. Child elements come back as new Location or Log wrappers
 * around the nodes found.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova;

namespace XmlV2Class.GoodsTransferProof
{
	public class CompanyType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType descriptor on every get, from the binder's entry for this
		/// schema type, so it needs no instance or node.
		/// </summary>
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_CompanyType2]); }
		}
		
		public CompanyType2(XmlNode init)
			: base(init)
		{
		    // Runs after base(init) has stored the node; until it runs, the public accessor fields
		    // are still null.
		    instantiateMembers();
		}
		
		/// <summary>
		/// Accessor for one string attribute; the owner and descriptor given to it decide which
		/// node and which attribute it reads and writes.
		/// </summary>
		public class MemberAttribute_ParentCompanyNumber
		{
		    private TypeBase owner;
		    private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_ParentCompanyNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }
			public string Value
			{
		       get
			    {
                    // Looks up the attribute on the owner's current node and converts it through
                    // the descriptor; call Exists first when absence matters, since the result for
                    // a missing attribute depends on CastToString.
                    return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
			    }
                set
                {
                    XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }
			
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		public MemberAttribute_ParentCompanyNumber ParentCompanyNumber;
		public class MemberAttribute_CompanyNumber
		{
		    private TypeBase owner;
		    private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_CompanyNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		public MemberAttribute_CompanyNumber CompanyNumber;
		/// <summary>
		/// Like the other attribute accessors, plus a typed view that maps the attribute text to
		/// one of eight enumeration values, held as facets of the attribute's data type.
		/// </summary>
		public class MemberAttribute_CompanyType8
		{
		    private TypeBase owner;
		    private Altova.TypeInfo.MemberInfo info;

            public MemberAttribute_CompanyType8(TypeBase owner, Altova.TypeInfo.MemberInfo info)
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

			public TypeEntity.EnumValues EnumerationValue
			{
		       get
			    {
			        // The range 0 to 8 limits the search to the first eight facets, and the index
			        // found is cast straight to TypeEntity.EnumValues, so the enum order must
			        // match the facet order.
			        return (TypeEntity.EnumValues)GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 8);
			    }
                set
                {
			        // Keeps the facet lookup inside the eight entries: value 3 writes the text of
			        // facets[3], while 8 or any negative value throws before the node is touched.
			        if ((int)value >= 0 && (int)value < 8)
                        XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
			        else
			            throw new IndexOutOfRangeException();
                }
            }
				
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		public MemberAttribute_CompanyType8 CompanyType8;
		/// <summary>
		/// List-like accessor for repeated Location children; it keeps no list, so Count, indexing
		/// and enumeration each query the owner's node again.
		/// </summary>
		public class MemberElement_Location2 : System.Collections.IEnumerable
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
				
			public MemberElement_Location2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

            public Location this[int i]
			{
				get { return this.At(i); }
			}

            public Location At(int index)
            { 
                // Each call wraps the node at that position in a new Location, so two calls with
                // the same index give two distinct wrappers over one node.
                return new Location(owner.GetElementAt(info, index));
            }

            public Location First
            { 
                get { return new Location(owner.GetElementFirst(info)); } 
            }
            
            public Location Last
            { 
                get { return new Location(owner.GetElementLast(info)); } 
            }
				
			public Location Append()
			{
				return new Location(owner.CreateElement(info));
			}
			
			/// <summary>
			/// Derived from Count, so each call counts all matching children.
			/// </summary>
			public bool Exists
			{
				get { return this.Count > 0; }
			}
			
			public int Count
			{
				get { return owner.CountElement(info); }
			}	
					
			public void Remove()
			{
				owner.RemoveElement(info);
			}
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }
			
			/// <summary>
			/// Wraps the raw element enumerator in Location.Enumerator, so foreach yields Location
			/// objects instead of XmlNode values.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Location.Enumerator (XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		public MemberElement_Location2 Location2;
		/// <summary>
		/// Works like the Location accessor, but for Log children, wrapping each node found in a
		/// Log.
		/// </summary>
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
				
			public MemberElement_Log2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

            public Log this[int i]
			{
				get { return this.At(i); }
			}

            public Log At(int index)
            { 
                return new Log(owner.GetElementAt(info, index));
            }

            public Log First
            { 
                get { return new Log(owner.GetElementFirst(info)); } 
            }
            
            public Log Last
            { 
                get { return new Log(owner.GetElementLast(info)); } 
            }
				
			public Log Append()
			{
				return new Log(owner.CreateElement(info));
			}
			
			public bool Exists
			{
				get { return this.Count > 0; }
			}
			
			public int Count
			{
				get { return owner.CountElement(info); }
			}	
					
			public void Remove()
			{
				owner.RemoveElement(info);
			}
            public void RemoveAt(int index)
            {
                owner.RemoveElementAt(info, index);
            }
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Log.Enumerator (XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		public MemberElement_Log2 Log2;
		internal class Enumerator : EnumeratorBase
		{
            public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
            /// <summary>
            /// Casts each inner item to XmlNode, so the wrapped sequence must yield nodes; each
            /// step yields a new CompanyType2 over that node.
            /// </summary>
            public override object Current
            { get { return new CompanyType2((XmlNode)InnerCurrent); } }		
		}
		
        /// <summary>
        /// Binds each public accessor to this object and to its own member index in the binder; the
        /// index constants alone pick the descriptor, so swapping two would make an accessor act on
        /// the wrong attribute or element.
        /// </summary>
        private void instantiateMembers()
        {
            ParentCompanyNumber = new MemberAttribute_ParentCompanyNumber(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
            CompanyNumber = new MemberAttribute_CompanyNumber(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
            CompanyType8 = new MemberAttribute_CompanyType8(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyType8]);
            Location2 = new MemberElement_Location2(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2]);
            Log2 = new MemberElement_Log2(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);
        }
	}
}
