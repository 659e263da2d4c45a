using Altova.Types;
using System.Collections.Generic;

namespace XmlV2Class.GoodsTransferProof
{
	public class Currency : Altova.Xml.TypeBase
	{
	
		public Currency.MemberAttribute_Name Name;
		public Currency.MemberAttribute_ISOCodeCountry ISOCodeCountry;
		public Currency.MemberAttribute_ISOCode ISOCode;
		public Currency.MemberAttribute_Active Active;
		public Currency.MemberElement_Description2 Description2;
	
		/// Returns the static type information for this type
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			 get {
				return new Altova.Xml.Meta.ComplexType( GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_Currency] );
			}
		}
     
		/// Create a new Currency at the given position with default namespace
		public Currency(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			Name = new Currency.MemberAttribute_Name( this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_Currency_altova_Name] );
			ISOCodeCountry = new Currency.MemberAttribute_ISOCodeCountry( this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_Currency_altova_ISOCodeCountry] );
			ISOCode = new Currency.MemberAttribute_ISOCode( this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_Currency_altova_ISOCode] );
			Active = new Currency.MemberAttribute_Active( this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_Currency_altova_Active] );
			Description2 = new Currency.MemberElement_Description2( this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_Currency_altova_Description2] );

		}
		  
		/// Set the current xsi:type information to this type
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "Currency", "" ) );
		}
		


		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base( inner )
			{
			
			}
			
			public override object Current
			{
				get
				{
					return new Currency((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// Returns the Attribute as a string
			public string Value
			{
				get {	return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// Exists returns true if the attribute is present, false otherwise.
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			/// Removes the attribute when it exists.
			public void Remove()
			{
				this.owner.RemoveAttribute(info);
			}

			//Meta Data info

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute( info );}
			}


		}
		public class MemberAttribute_ISOCodeCountry
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_ISOCodeCountry(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// Returns the Attribute as a string
			public string Value
			{
				get {	return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// Exists returns true if the attribute is present, false otherwise.
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			/// Removes the attribute when it exists.
			public void Remove()
			{
				this.owner.RemoveAttribute(info);
			}

			//Meta Data info

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute( info );}
			}


		}
		public class MemberAttribute_ISOCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// Returns the Attribute as a string
			public string Value
			{
				get {	return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// Exists returns true if the attribute is present, false otherwise.
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			/// Removes the attribute when it exists.
			public void Remove()
			{
				this.owner.RemoveAttribute(info);
			}

			//Meta Data info

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute( info );}
			}


		}
		public class MemberAttribute_Active
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// Returns the Attribute as a bool
			public bool Value
			{
				get {	return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// Exists returns true if the attribute is present, false otherwise.
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			/// Removes the attribute when it exists.
			public void Remove()
			{
				this.owner.RemoveAttribute(info);
			}

			//Meta Data info

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute( info );}
			}

		}
		public class MemberElement_Description2 : System.Collections.IEnumerable
		{

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			/// Create a reference to the member
			public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// Indexer: Valid range 0 to Count-1.
			/// Same as calling At()
			public XmlV2Class.GoodsTransferProof.Description this[int i]
			{
				get { return At(i); }
			}
			
			/// Returns the node at the given index. Valid range 0 to Count-1.
			public XmlV2Class.GoodsTransferProof.Description At(int index)
			{
				return new XmlV2Class.GoodsTransferProof.Description( owner.GetElementAt(info, index) );
			}
			  
			/// Access the first node.
			public XmlV2Class.GoodsTransferProof.Description First
			{
				get { return new XmlV2Class.GoodsTransferProof.Description( owner.GetElementFirst( info ) ); }
			}

			/// Access the last node.
			public XmlV2Class.GoodsTransferProof.Description Last
			{
				get { return new XmlV2Class.GoodsTransferProof.Description( owner.GetElementLast( info ) ); }
			}
			
			// Appends an element at the end of the group.
			public XmlV2Class.GoodsTransferProof.Description Append()
			{
				return new XmlV2Class.GoodsTransferProof.Description( owner.CreateElement( info ) );
			}
			
			// Meta information
			
			// Returns true if an element exists in the member, false otherwise
			public bool Exists { 
				get { return Count > 0; }
			}
			
			// Returns the number of elements in the group.
			public int Count {
				get { return owner.CountElement( info ); }
			}
			
			// Removes all elements of this group from the parent
			public void Remove()
			{
				owner.RemoveElement( info );
			}

			// Removes a specific element from the group
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt( info, index );
			}

			// Makes the MemberElement enumerable
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.GoodsTransferProof.Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator());
			}

			//Meta Data info

			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element( info ); }
			}

		}
	}
}
