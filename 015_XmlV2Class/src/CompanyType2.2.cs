/*
 * Wraps an XML node as a company record, with two string attributes and two repeatable child
 * element lists reached through small accessor objects. The constructor passes the node to the
 * base class and then builds one accessor per member. Each accessor holds the owner and that
 * member's metadata, looked up by index in the shared binder tables. Accessors keep no data of
 * their own: every read, write, count or removal goes to the owner's node at call time, so changes
 * made to that XML elsewhere show up at once. Child elements come back as new Location or Log
 * wrappers around the nodes found.
 */
using System;
using Altova.TypeInfo;
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Transport_Document_Container
{
	public class CompanyType2 : TypeBase
	{
		#region Static members

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// A new ComplexType is built on each get from the binder's type table entry, so
				// two reads give distinct objects over the same type metadata.
				return new Altova.Xml.Meta.ComplexType( Transport_Document_Container_TypeInfo.binder.Types[ Transport_Document_Container_TypeInfo._altova_ti_altova_CompanyType2 ]);
			}
		}

		#endregion

		/// <summary>
		/// instantiateMembers runs after base(init) so that each accessor's owner already wraps the
		/// node; the four accessor fields stay null until it returns.
		/// </summary>
		public CompanyType2(System.Xml.XmlNode init): base(init) { instantiateMembers(); }
		
		private void instantiateMembers()
		{
			// Each accessor gets the member metadata picked by its index in the binder's member
			// table, and that metadata is what selects the attribute or element at every later
			// call.
			ParentCompanyNumber = new MemberAttribute_ParentCompanyNumber(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
			CompanyNumber = new MemberAttribute_CompanyNumber(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
			Location2 = new MemberElement_Location2(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2]);
			Log2 = new MemberElement_Log2(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);
		}
		
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Each step wraps the inner enumerator's current item in a new CompanyType2, so the
			/// item must be an XmlNode or the cast throws InvalidCastException.
			/// </summary>
			public override object Current { get { return new CompanyType2((XmlNode)InnerCurrent); } }
			
		}
		
		#region Attribute accessors
		public MemberAttribute_ParentCompanyNumber ParentCompanyNumber;
		
		public class MemberAttribute_ParentCompanyNumber
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ParentCompanyNumber( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner=owner;
				this.info=info;
			}
			public string Value
			{
				// A read looks up the attribute on the owner's current node and converts it to a
				// string using the member metadata; nothing is cached between reads.
				get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info ) ; }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); } 
			}
			
			/// <summary>
			/// Presence means the owner returns a non-null attribute for this member's metadata.
			/// </summary>
			public bool Exists() { return this.owner.GetAttribute(this.info) != null; }
			public void Remove() { this.owner.RemoveAttribute(this.info); }
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(this.info); }
			}
		}
		public MemberAttribute_CompanyNumber CompanyNumber;
		
		public class MemberAttribute_CompanyNumber
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CompanyNumber( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner=owner;
				this.info=info;
			}
			public string Value
			{
				// Same lookup-and-convert path as ParentCompanyNumber, driven only by this
				// member's own metadata.
				get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info ) ; }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); } 
			}
			
			public bool Exists() { return this.owner.GetAttribute(this.info) != null; }
			public void Remove() { this.owner.RemoveAttribute(this.info); }
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(this.info); }
			}
		}
		#endregion
		
		#region Element accessors
		public MemberElement_Location2 Location2;
		
		public class MemberElement_Location2 : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberElement_Location2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner=owner;
				this.info=info;
			}
			public Location this[int i] { get { return this.At(i); } }
			/// <summary>
			/// Each call makes a new Location around the node at that position, so two calls with
			/// the same index give distinct wrappers over one node.
			/// </summary>
			public Location At(int index) { return new Location( this.owner.GetElementAt(this.info,index)); }
			public Location First { get { return new Location( this.owner.GetElementFirst(this.info)); } }
			public Location Last { get { return new Location( this.owner.GetElementLast(this.info)); } }
			public Location Append() { return new Location( this.owner.CreateElement(this.info)); }
			/// <summary>
			/// Exists is derived from Count, so each check has the owner count the matching
			/// children again; a count of 0 gives false.
			/// </summary>
			public bool Exists { get { return Count>0; } }
			public int Count { get { return this.owner.CountElement(this.info); } }
			public void Remove() { this.owner.RemoveElement(this.info); }
			public void RemoveAt(int index) { this.owner.RemoveElementAt(this.info, index); }
			
			public System.Collections.IEnumerator GetEnumerator() {
				// The enumerator walks the element nodes gathered from the owner's node for this
				// member and yields each one as a new Location.
				return new Location.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator()); }
			
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		public MemberElement_Log2 Log2;
		
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberElement_Log2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner=owner;
				this.info=info;
			}
			public Log this[int i] { get { return this.At(i); } }
			/// <summary>
			/// As with Location2, each index lookup wraps the owner's node in a new Log object
			/// rather than returning a stored one.
			/// </summary>
			public Log At(int index) { return new Log( this.owner.GetElementAt(this.info,index)); }
			public Log First { get { return new Log( this.owner.GetElementFirst(this.info)); } }
			public Log Last { get { return new Log( this.owner.GetElementLast(this.info)); } }
			public Log Append() { return new Log( this.owner.CreateElement(this.info)); }
			public bool Exists { get { return Count>0; } }
			public int Count { get { return this.owner.CountElement(this.info); } }
			public void Remove() { this.owner.RemoveElement(this.info); }
			public void RemoveAt(int index) { this.owner.RemoveElementAt(this.info, index); }
			
			public System.Collections.IEnumerator GetEnumerator() {
				// Enumeration yields Log wrappers built from the nodes that match this member
				// under the owner's node.
				return new Log.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator()); }
			
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		#endregion
	}
}
