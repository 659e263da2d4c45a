/*
 * Wraps nodes of an XML document as typed objects for a sales invoice schema. Each class keeps the
 * node it was built from and looks up its schema description in a shared binder table, using a
 * constant index. Payment_Term exposes its attributes and a repeated child element through small
 * accessor objects. Each accessor holds the owning wrapper and a member description, and reads or
 * writes the owner's node on every call, so no values are cached. The remaining classes are simple
 * types that add only an enumeration of allowed values.
 */
using System;
using System.Collections;
using System.Xml;
using System.Reflection;

#pragma warning disable 1591

namespace XmlV2Class.Sales_Invoice_Service_Item {
	public class PaymentMethodType : Altova.Xml.TypeBase {
		
		#region Restrictions on PaymentMethodType
		/// <summary>
		/// Numbers follow declaration order, not the digits in the names: e2 is 1, e18 is 15 and
		/// e20 is 17. Invalid is -1, below the 0–17 range of the other members.
		/// </summary>
		public enum EnumValues{ 
e0 = 0, 
e2 = 1, 
e4 = 2, 
e5 = 3, 
e6 = 4, 
e7 = 5, 
e8 = 6, 
e9 = 7, 
e10 = 8, 
e11 = 9, 
e12 = 10, 
e13 = 11, 
e14 = 12, 
e15 = 13, 
e16 = 14, 
e18 = 15, 
e19 = 16, 
e20 = 17		
		, Invalid = -1
		}
		#endregion
		/// <summary>
		/// A new wrapper is built on every read, from the binder's type entry at this class's
		/// constant index.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Service_Item_TypeInfo.binder.Types[ Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_PaymentMethodType]); }
		}
		
		/// <summary>
		/// The constructor wraps the given node, and instantiateMembers has nothing to create
		/// because this type declares no attributes or child elements.
		/// </summary>
		public PaymentMethodType(System.Xml.XmlNode init) : base(init)	{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		
		
	}
	
	public class PaymentType : Altova.Xml.TypeBase {
		
		#region Restrictions on PaymentType
		public enum EnumValues{ 
eP = 0, 
eC = 1		
		, Invalid = -1
		}
		#endregion
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Service_Item_TypeInfo.binder.Types[ Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_PaymentType]); }
		}
		
		public PaymentType(System.Xml.XmlNode init) : base(init)	{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		
		
	}
	
	public class Payment_Term : Altova.Xml.TypeBase {
		
		/// <summary>
		/// Hides the inherited StaticInfo with `new` so that callers get a ComplexType wrapper
		/// instead of a simple type.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType( Sales_Invoice_Service_Item_TypeInfo.binder.Types[ Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_Payment_Term]); }
		}
		
		/// <summary>
		/// Holds only the owner and the member description. Reading Value searches the owner's
		/// current node for the attribute and converts it to a string, and setting Value writes
		/// through to the same node.
		/// </summary>
		public class MemberAttribute_Name {
		
			//accessor methods
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value); }
			}
			
			/// <summary>
			/// Presence is decided by the owner's attribute lookup returning non-null, independent
			/// of the attribute's text.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
				
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute( info); }
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		
		public MemberAttribute_Name Name;
		public class MemberAttribute_Days {
		
			//accessor methods
			public decimal Value {
				// Same pattern as Name, except that the attribute text is converted to decimal on
				// every read.
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value); }
			}
			
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
				
			public MemberAttribute_Days(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute( info); }
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		
		public MemberAttribute_Days Days;
		public class MemberAttribute_Active {
		
			//accessor methods
			public bool Value {
				// Same pattern again, with the attribute text converted to bool on each read.
				get { return Altova.Xml.XmlTreeOperations.CastToBool( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value); }
			}
			
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
				
			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute( info); }
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		
		public MemberAttribute_Active Active;
		/// <summary>
		/// Every accessor here creates a fresh Description wrapper around the node the owner
		/// returns, so two reads of the same index give distinct wrapper objects.
		/// </summary>
		public class MemberElement_Description2 : System.Collections.IEnumerable {
			//Element sequence accessor methods
			public Description this[int i] { get { return At(i); } }
			public Description At(int index) { return new Description( owner.GetElementAt( info, index)); }
			
			public Description First { get { return new Description(owner.GetElementFirst(info)); } }
			public Description Last { get { return new Description(owner.GetElementLast(info)); } }
			
			public Description Append() { return new Description( owner.CreateElement( info)); }
			
			/// <summary>
			/// Exists is derived from Count, so it counts the matching child elements each time it
			/// is checked.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement( info); } }
			/// <summary>
			/// Remove deletes by member description with no index, while RemoveAt targets a single
			/// position in the sequence.
			/// </summary>
			public void Remove() { owner.RemoveElement( info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			
			/// <summary>
			/// Child nodes are wrapped as Description objects one at a time, as the enumerator's
			/// Current is read.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() { return new Description.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner;
				this.info = info;
			}
			
			
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element( info); }
			}
			
			
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		
		public MemberElement_Description2 Description2;
		public Payment_Term(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		
		
		/// <summary>
		/// Each field is bound to its binder member entry by a constant index. These fields stay
		/// null until this runs, which is why the constructor calls it before returning.
		/// </summary>
		private void instantiateMembers()
		{
			Name = new MemberAttribute_Name( this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[ Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Name]);
			Days = new MemberAttribute_Days( this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[ Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Days]);
			Active = new MemberAttribute_Active( this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[ Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Active]);
			Description2 = new MemberElement_Description2( this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[ Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Description2]);
		}
		
		/// <summary>
		/// Each read of Current wraps the inner enumerator's node in a new Payment_Term, which runs
		/// instantiateMembers again.
		/// </summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current { get { return new Payment_Term((System.Xml.XmlNode)InnerCurrent); } }
		}
		
		
		
	
		/// <summary>
		/// Writes an xsi:type attribute in the schema-instance namespace whose value is the
		/// qualified name Payment_Term with an empty namespace.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Payment_Term", ""));
		} 
		
	}
	
	public class PedimentoCode : Altova.Xml.TypeBase {
		
		#region Restrictions on PedimentoCode
		/// <summary>
		/// This restriction has one allowed value, eA1 = 0, plus Invalid at -1.
		/// </summary>
		public enum EnumValues{ 
eA1 = 0		
		, Invalid = -1
		}
		#endregion
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Service_Item_TypeInfo.binder.Types[ Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_PedimentoCode]); }
		}
		
		public PedimentoCode(System.Xml.XmlNode init) : base(init)	{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		
		
	}
	
	public class Produce : Altova.Xml.TypeBase {
		
		#region Restrictions on Produce
		/// <summary>
		/// Four allowed values, numbered 0 to 3 in declaration order, plus Invalid at -1.
		/// </summary>
		public enum EnumValues{ 
eNO_1_ = 0, 
eNO_2_ = 1, 
eNO_3_ = 2, 
eYES = 3		
		, Invalid = -1
		}
		#endregion
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Service_Item_TypeInfo.binder.Types[ Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_Produce]); }
		}
		
		public Produce(System.Xml.XmlNode init) : base(init)	{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		
		
	}
}
#pragma warning restore 1591
