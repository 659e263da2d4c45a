/*
 * Wraps an XML element of the CompanyType2 type and exposes its three attributes and two repeating
 * child elements as public accessor objects. The constructor hands the node to the base class,
 * then instantiateMembers builds one accessor per member, each holding this owner and the binder's
 * MemberInfo for that member. Accessors keep no copy of the data: each call reads owner.Node
 * afresh and goes through the owner's helpers or the tree operations, so reads and writes act on
 * the node itself. CompanyType3 also maps its text to an enum through the data type's facet list.
 */
using System;
using System.Xml;
using System.Collections;

using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml.Meta;
using Altova.Serialization.SchemaWrapper;

namespace XmlV2Class.Location
{
	public class CompanyType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { 
				return new Altova.Xml.Meta.ComplexType(Location_TypeInfo.binder.Types[Location_TypeInfo._altova_ti_altova_CompanyType2]); 
			}
		}
	
		public CompanyType2(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		/// <summary>
		/// Each accessor is keyed by its own binder member index; because all accessors share the
		/// same owner, pairing a field with the wrong index would read or write the wrong attribute
		/// or element without any error.
		/// </summary>
		private void instantiateMembers()
		{
			ParentCompanyNumber = new CompanyType2.MemberAttribute_ParentCompanyNumber(this, Location_TypeInfo.binder.Members[Location_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
			CompanyNumber = new CompanyType2.MemberAttribute_CompanyNumber(this, Location_TypeInfo.binder.Members[Location_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
			CompanyType3 = new CompanyType2.MemberAttribute_CompanyType3(this, Location_TypeInfo.binder.Members[Location_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyType3]);
			Location4 = new CompanyType2.MemberElement_Location4(this, Location_TypeInfo.binder.Members[Location_TypeInfo._altova_mi_altova_CompanyType2_altova_Location4]);
			Log2 = new CompanyType2.MemberElement_Log2(this, Location_TypeInfo.binder.Members[Location_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);
		}
		
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base(inner) {}
			public override object Current { get { return new CompanyType2((System.Xml.XmlNode) InnerCurrent); } }
		}
		
		public CompanyType2.MemberAttribute_ParentCompanyNumber ParentCompanyNumber;
		#region ParentCompanyNumber
		/// <summary>
		/// Stores only the owner wrapper and the member metadata, so it follows whatever node the
		/// owner currently holds.
		/// </summary>
		public class MemberAttribute_ParentCompanyNumber
		{
			public MemberAttribute_ParentCompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public string Value
			{
				// The getter first locates the attribute on the owner's node and converts it to a
				// string; the setter instead passes the owner node and metadata to SetValue to
				// place the value.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			/// <summary>
			/// Presence test through the owner's attribute lookup; Remove deletes through the
			/// owner, and Info wraps the metadata in a new Attribute object on every read.
			/// </summary>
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
		
		#endregion
		
		public CompanyType2.MemberAttribute_CompanyNumber CompanyNumber;
		#region CompanyNumber
		/// <summary>
		/// Same shape as the ParentCompanyNumber accessor, bound to the CompanyNumber member
		/// metadata instead.
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		
		#endregion
		
		public CompanyType2.MemberAttribute_CompanyType3 CompanyType3;
		#region CompanyType3
		/// <summary>
		/// Besides the plain string Value, this accessor maps the attribute text to
		/// TypeEntity.EnumValues through the facet list of the member's data type.
		/// </summary>
		public class MemberAttribute_CompanyType3
		{
			public MemberAttribute_CompanyType3(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
			public TypeEntity.EnumValues EnumerationValue 
			{
				get
				{
					// Reads the attribute text and asks GetEnumerationIndex for its position among
					// the facets in the range given by 0 and 8, then casts that position to the
					// enum, so facet order must match enum order.
					return (TypeEntity.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 8);
				}
				set
				{
					// Only enum values 0 through 7 are written, as the matching facet's string:
					// value 2 stores facets[2].stringValue, while a cast value of 8 or -1 throws
					// IndexOutOfRangeException before anything is written.
					if ((int) value >= 0 && (int) value < 8)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
	
		}
		#endregion
		
		public CompanyType2.MemberElement_Location4 Location4;
		#region Location4
		
		/// <summary>
		/// Collection view over the repeated Location4 child elements; no wrapper is cached, so
		/// every access builds a new Location2 around the node the owner returns.
		/// </summary>
		public class MemberElement_Location4 : System.Collections.IEnumerable
		{
			public MemberElement_Location4(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public Location2 this[int i]
	       	{
	           get { return this.At(i); }
			}
	
	        /// <summary>
	        /// At, First and Last all pass the lookup to the owner and wrap the returned node; the
	        /// indexer is just At.
	        /// </summary>
	        public Location2 At(int index)
	        {
	        	return new Location2(owner.GetElementAt(info, index));
	        }
	        
	        public Location2 First
	        {
	        	get { return new Location2(owner.GetElementFirst(info)); }
	        }
	
	        public Location2 Last
	        {
	        	get { return new Location2(owner.GetElementLast(info)); }
	        }
	        
	        /// <summary>
	        /// Creates a new child element through the owner and returns it already wrapped, ready
	        /// to be filled in.
	        /// </summary>
	        public Location2 Append()
	        {
	        	return new Location2(owner.CreateElement(info));
	        }
	
	        /// <summary>
	        /// Derived from Count, so it costs one count of matching children: zero gives false,
	        /// one or more gives true.
	        /// </summary>
	        public bool Exists
	        {
	        	get { return this.Count != 0; }
	        }
	        
	        public int Count
	        {
	        	get { return owner.CountElement(info); }
	        }
	
			/// <summary>
			/// Remove passes the whole member to the owner's RemoveElement, while RemoveAt targets
			/// a single index.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index) 
			{
				owner.RemoveElementAt(info, index);
			}
	
	        /// <summary>
	        /// Enumerates the nodes found by GetElements and wraps each one through
	        /// Location2.Enumerator, so foreach yields Location2 objects rather than raw nodes.
	        /// </summary>
	        public System.Collections.IEnumerator GetEnumerator()
	        {
	        	return new Location2.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
	        }

			public Altova.Xml.Meta.Element Info 
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
	    }
		
		#endregion
		
		public CompanyType2.MemberElement_Log2 Log2;
		#region Log2
		
		/// <summary>
		/// Mirrors the Location4 collection member for member, but wraps its child nodes as Log
		/// objects.
		/// </summary>
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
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
	        	get { return this.Count != 0; }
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
	        	// The fully qualified Log.Enumerator turns each enumerated node into a Log
	        	// wrapper.
	        	return new XmlV2Class.Location.Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
	        }

			public Altova.Xml.Meta.Element Info 
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
	    }
		
		#endregion
	}
}
