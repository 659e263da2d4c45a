/*
 * Wraps nodes of an XML document as typed objects. Each class takes an XmlNode in its constructor,
 * and member accessors read and write that node using metadata looked up in
 * WMS_Reception_TypeInfo.binder by index constants. Payment_Term exposes three attributes, with
 * string, decimal and bool values, and a repeating Description2 child element. PaymentType and
 * Produce carry only simple-type metadata and enum values. Accessors keep just the owning wrapper
 * and a MemberInfo, so every read and write goes straight to the owner's Node.
 */
namespace XmlV2Class.WMS_Reception {
	using System;
	using Altova.Xml;
	using System.Xml;
	using System.Collections;
	using Altova.Types;
	
	
	public class PaymentType : Altova.Xml.TypeBase {
		
		/// <summary>
		/// Invalid is pinned to -1 so it stays apart from the listed members, which take 0 and 1 in
		/// declaration order; nothing in this class converts node text to these values.
		/// </summary>
		public enum EnumValues {
			eP,
			eC,
			Invalid = -1,
		}
		
		/// <summary>
		/// Each read builds a new SimpleType around the binder's type entry at index
		/// _altova_ti_altova_PaymentType.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_PaymentType]);
			}
		}
		
		public PaymentType(XmlNode init) : 
				base(init) {
			instantiateMembers();
		}
		
		/// <summary>
		/// Empty because this type declares no attribute or element members.
		/// </summary>
		private void  instantiateMembers() {
		}
	}
	
	public class Payment_Term : Altova.Xml.TypeBase {
		
		public MemberAttribute_Name Name;
		
		public MemberAttribute_Days Days;
		
		public MemberAttribute_Active Active;
		
		public MemberElement_Description2 Description2;
		
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_Payment_Term]);
			}
		}
		
		public Payment_Term(XmlNode init) : 
				base(init) {
			instantiateMembers();
		}
		
		/// <summary>
		/// Marks the node with an xsi:type attribute in the XML Schema instance namespace, naming
		/// Payment_Term with an empty namespace.
		/// </summary>
		public void SetXsiType() {
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Payment_Term", ""));
		}
		
		/// <summary>
		/// Runs from the constructor, so the four accessors exist before any caller uses them; each
		/// is bound to this wrapper and to its member entry from the binder.
		/// </summary>
		private void  instantiateMembers() {
			Name = new MemberAttribute_Name(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_Payment_Term_altova_Name]);
			Days = new MemberAttribute_Days(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_Payment_Term_altova_Days]);
			Active = new MemberAttribute_Active(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_Payment_Term_altova_Active]);
			Description2 = new MemberElement_Description2(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_Payment_Term_altova_Description2]);
		}

		internal class Enumerator : EnumeratorBase {
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					// Every read of Current wraps the inner node in a new Payment_Term, so two
					// reads give distinct objects over the same node.
					return new Payment_Term((XmlNode)InnerCurrent);
				}
			}
		}
		public class MemberAttribute_Name {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value {
				// The getter looks the attribute up on the owner's node on every call and casts it
				// using the member info; the setter writes through SetValue, so no value is cached
				// here.
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				// Presence depends only on whether GetAttribute returns null, not on what the
				// attribute holds.
				return !(owner.GetAttribute(info) == null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		public class MemberAttribute_Days {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Days(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public decimal Value {
				// Same lookup and write path as Name, but the attribute is cast to decimal.
				get { return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		public class MemberAttribute_Active {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public bool Value {
				// Same path again, with the attribute cast to bool.
				get { return XmlTreeOperations.CastToBool(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		public class MemberElement_Description2 : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Delegates to At, so each index access builds a new Description around the element at
			/// that position.
			/// </summary>
			public Description this[int i] { 
				get { return At(i); } 
			}

			public Description At(int index)
			{
				return new Description(owner.GetElementAt(info, index));
			}
			
			public Description First {
				get {
					return new Description(owner.GetElementFirst(info));
				}
			}
			
			public Description Last {
				get {
					return new Description(owner.GetElementLast(info));
				}
			}
			
			public Description Append()
			{
				return new Description(owner.CreateElement(info));
			}
			
			public bool Exists {
				get {
					// Derived from Count, so a count of zero gives false and any positive count
					// gives true.
					return this.Count > 0;
				}
			}
			
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			
			public void Remove()
			{
				// Unlike RemoveAt, this passes only the member info, with no index.
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
		    public System.Collections.IEnumerator GetEnumerator()
			{
				// Enumerates the owner's child elements that match this member, each wrapped by
				// Description.Enumerator.
				return new Description.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
	}
	
	public class Produce : Altova.Xml.TypeBase {
		
		public enum EnumValues {
			eNO_1_,
			eNO_2_,
			eNO_3_,
			eYES,
			Invalid = -1,
		}
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_Produce]);
			}
		}
		
		public Produce(XmlNode init) : 
				base(init) {
			instantiateMembers();
		}
		
		/// <summary>
		/// Empty, as in PaymentType, because Produce declares no members.
		/// </summary>
		private void  instantiateMembers() {
		}
	}
}
