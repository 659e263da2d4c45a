using System;
using Altova.Types;
using Altova.Xml;
namespace XmlV2Class.Logistic_Invoice_Item
{
	public class PaymentType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_PaymentType]);
			}
		}

		// Wrapper class for xsd:string type.
		public enum EnumValues {
			eP,
			eC,
			Invalid = -1
		};

		// Constructor for created or wrapped document nodes.
		public PaymentType(System.Xml.XmlNode init) : base(init)
		{	instantiateMembers();
		}

		private void instantiateMembers() {
		}
	}

	public class Payment_Term : Altova.Xml.TypeBase
	{
		///<summary>Assigns a value of type string to (or retrieves it from) the attribute "altova:Name" of this element.</summary>
		public Payment_Term.MemberAttribute_Name Name;
		///<summary>Assigns a value of type decimal to (or retrieves it from) the attribute "altova:Days" of this element.</summary>
		public Payment_Term.MemberAttribute_Days Days;
		///<summary>Assigns a value of type boolean to (or retrieves it from) the attribute "altova:Active" of this element.</summary>
		public Payment_Term.MemberAttribute_Active Active;
		///<summary>Assigns a value of type Description[] (or an array therefore) to (or retrieves it from) the element "altova:Description2".</summary>
		public Payment_Term.MemberElement_Description2 Description2;
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_Payment_Term]);
			}
		}

		// Constructor for created or wrapped document nodes.
		public Payment_Term(System.Xml.XmlNode init) : base(init)
		{	instantiateMembers();
		}

		private void instantiateMembers() {
			Name = new Payment_Term.MemberAttribute_Name(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Name]);
			Days = new Payment_Term.MemberAttribute_Days(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Days]);
			Active = new Payment_Term.MemberAttribute_Active(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Active]);
			Description2 = new Payment_Term.MemberElement_Description2(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Description2]);
		}

		///<summary>Sets xsi:type to the qualified name of this type.</summary>
		///<remarks>Call this method after creating a new element to indicate that the child element has the type of this complex type.</remarks>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Payment_Term", ""));
		}

		// Custom enumerator that uses inner enumerator and converts XmlNodes to XC objects.
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current {
				get {
					return new Payment_Term((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		/// <summary>Provides access to the "altova:Name" attribute of this element.</summary>
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		/// <summary>Provides access to the "altova:Days" attribute of this element.</summary>
		public class MemberAttribute_Days
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Days(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public decimal Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		/// <summary>Provides access to the "altova:Active" attribute of this element.</summary>
		public class MemberAttribute_Active
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public bool Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		/// <summary>Provides access to the "altova:Description2" elements of this element.</summary>
		public class MemberElement_Description2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			// Operator overload for retrieving a child element with index.
			public Description this[int i] {
				get {
					return At(i);
				}
			}
			///<summary>Retrieves the child element at position index.</summary>
			///<remarks> For example Nations.At[0] corresponds to the first Nation element.
			///In contrast to the indexer Nations[0], this method never returns null. If the element does not exist an element is created in the instance document.
			///Parents are created if they do not exist.
			///</remarks>
			public Description At(int index) {
				return new Description(owner.GetElementAt(info, index));
			}
			///<summary>Retrieves a reference to the first in the list of Description2 elements, or creates and
			///inserts a new element if the list is empty.  In addition parents are created if they do not exist.</summary>
			public Description First {
				get {
					return new Description(owner.GetElementFirst(info));
				}
			}
			///<summary>Retrieves a reference to the last in the list of Description2 elements, or creates and
			///inserts a new element if the list is empty.  In addition parents are created if they do not exist.</summary>
			public Description Last {
				get {
					return new Description(owner.GetElementLast(info));
				}
			}
			///<summary>Appends a new Description2 element and returns a reference to it.  In addition parents
			///are created if they do not exist.</summary>
			public Description Append() {
				return new Description(owner.CreateElement(info));
			}
			///<summary>Indicates whether at least on Description2 element exists.</summary>
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			///<summary>Returns the total number of Description2 elements.</summary>
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			///<summary>Deletes all Description2 elements.</summary>
			public void Remove() {
				owner.RemoveElement(info);
			}
			///<summary>Deletes the Description2 element at the specified position, if it exists.</summary>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
			// Return custom enumerator that enumerates all Description2 elements.
			public System.Collections.IEnumerator GetEnumerator() {
				return new Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
	}
} // namespace XmlV2Class.Logistic_Invoice_Item
