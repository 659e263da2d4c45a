/*
 * Wraps an XML element as a Payment_Term record with four attributes that are read and written
 * straight through the underlying node. The constructor builds one accessor per attribute, and
 * each accessor pairs this wrapper with its member info from the shared binder table. Every Value
 * get or set works on owner.Node at call time, so the accessors keep no copy of the data.
 * Enumerator turns a sequence of nodes into Payment_Term wrappers.
 */
using System.Collections;

namespace XmlV2Class.Yard_Reception_Item
{
	/// <summary>Payment_Term</summary>
	public class Payment_Term : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType wrapper on every access, from the binder's type-table entry for
		/// Payment_Term.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType (Yard_Reception_Item_TypeInfo.binder.Types [Yard_Reception_Item_TypeInfo._altova_ti_altova_Payment_Term]); } }

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			
			public override object Current
			{
				// Each read of Current wraps the inner item in a fresh Payment_Term, so two reads
				// give two distinct wrappers over the same node; the item must be an XmlNode or
				// the cast throws.
				get { return new Payment_Term((System.Xml.XmlNode) InnerCurrent); }
			}
		}


		/// <summary>
		/// These four fields are assigned only in instantiateMembers and stay null until the
		/// constructor calls it.
		/// </summary>
		public Payment_Term.MemberAttribute_Name Name;
		public Payment_Term.MemberAttribute_Description2 Description2;
		public Payment_Term.MemberAttribute_Days Days;
		public Payment_Term.MemberAttribute_Active Active;

		public Payment_Term(System.Xml.XmlNode init) : base(init)
		{
			// Must run in the constructor: without it all four accessor fields stay null, and any
			// use of them throws NullReferenceException.
			instantiateMembers();
		}


		private void instantiateMembers() {
			Name = new Payment_Term.MemberAttribute_Name( this, Yard_Reception_Item_TypeInfo.binder.Members [Yard_Reception_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Name] );
			Description2 = new Payment_Term.MemberAttribute_Description2( this, Yard_Reception_Item_TypeInfo.binder.Members [Yard_Reception_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Description2] );
			Days = new Payment_Term.MemberAttribute_Days( this, Yard_Reception_Item_TypeInfo.binder.Members [Yard_Reception_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Days] );
			Active = new Payment_Term.MemberAttribute_Active( this, Yard_Reception_Item_TypeInfo.binder.Members [Yard_Reception_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Active] );
		}

		public void SetXsiType() {
			// Marks the node with an xsi:type attribute naming Payment_Term in no namespace,
			// binding the xsi prefix to the XML Schema instance namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Payment_Term", ""));
		}
		/// <summary>
		/// The four accessor classes are identical except for the type of Value: string here and
		/// for Description2, decimal for Days, bool for Active.
		/// </summary>
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				// Looks up the attribute on the owner's current node on each read, then converts
				// it to a string as the member info directs.
				get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info ); }
				set { Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value ); }
			}
			/// <summary>
			/// True only while the owner's node holds the attribute; the Value getter does not call
			/// this first.
			/// </summary>
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute( info ); }
			
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute( info ); }
			}
		}
		public class MemberAttribute_Description2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info ); }
				set { Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value ); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute( info ); }
			
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute( info ); }
			}
		}
		public class MemberAttribute_Days
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Days(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// On read, the attribute is converted through CastToDecimal; on assignment, the
			/// decimal is passed to SetValue, which writes it onto owner.Node.
			/// </summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info ); }
				set { Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value ); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute( info ); }
			
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute( info ); }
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
			
			public bool Value
			{
				// Converts the attribute with CastToBool on every read, and the setter writes the
				// bool back onto owner.Node.
				get { return Altova.Xml.XmlTreeOperations.CastToBool( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info ); }
				set { Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value ); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute( info ); }
			
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute( info ); }
			}
		}
	}

}
