/*
 * Typed wrappers over XML nodes for a sales invoice schema: four enumerated simple types and the
 * complex type Payment_Term. Each wrapper hands its node to Altova.Xml.TypeBase. Its constructor
 * then calls instantiateMembers, which builds accessor objects that pair the wrapper with a
 * MemberInfo taken from Sales_Invoice_Material_Item_TypeInfo.binder.Members. The accessors store
 * no values. Every read, write, count or removal goes through XmlTreeOperations or TypeBase
 * against the live node, so changes land in the XML document at once.
 */
using Altova.Types;

namespace XmlV2Class.Sales_Invoice_Material_Item
{

	// Enumerated simple type "PaymentMethodType"
	public class PaymentMethodType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Members take implicit ordinals from 0, so the integer differs from the literal in the
		/// trailing comment: e0 is 0, e2 is 1, e4 is 2 and e10 is 8, while Invalid is fixed at -1.
		/// </summary>
		public enum EnumValues
		{
			e0, // eq "0"
			e2, // eq "2"
			e4, // eq "4"
			e5, // eq "5"
			e6, // eq "6"
			e7, // eq "7"
			e8, // eq "8"
			e9, // eq "9"
			e10, // eq "10"
			e11, // eq "11"
			e12, // eq "12"
			e13, // eq "13"
			e14, // eq "14"
			e15, // eq "15"
			e16, // eq "16"
			e18, // eq "18"
			e19, // eq "19"
			e20, // eq "20"
			Invalid = -1
		};
		/// <summary>
		/// Each read builds a new SimpleType wrapper around the binder's type entry, and the new
		/// modifier hides the base class member of the same name.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_PaymentMethodType]); } }


		public PaymentMethodType(System.Xml.XmlNode init)
			: base(init)
		{	
			// The call stays even though the body is empty, so every wrapper follows the same
			// construction path.
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		// Methods

	} // PaymentMethodType

	// Enumerated simple type "PaymentType"
	public class PaymentType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			/// <summary>
			/// Ordinals are eP 0 and eC 1, with Invalid at -1.
			/// </summary>
			eP, // eq "P"
			eC, // eq "C"
			Invalid = -1
		};
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_PaymentType]); } }


		public PaymentType(System.Xml.XmlNode init)
			: base(init)
		{	
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		// Methods

	} // PaymentType

	// Complex type "Payment_Term"
	public class Payment_Term : Altova.Xml.TypeBase
	{
		/// <summary>
		/// This field and the other accessor fields stay null until instantiateMembers runs from
		/// the constructor.
		/// </summary>
		public Payment_Term.MemberAttribute_Name Name;
		public class MemberAttribute_Name
		{
			/// <summary>
			/// The owner supplies the live node, and the info selects which attribute of that node
			/// is read or written.
			/// </summary>
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				// The getter finds the attribute on the owner's node and converts it to string
				// using the member info, and the setter writes the value back through SetValue.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info) , info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists()
			{
				// This only tests whether the attribute node is present, so an attribute with an
				// empty value still counts as existing.
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		public Payment_Term.MemberAttribute_Days Days;
		public class MemberAttribute_Days
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Days(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public decimal Value
			{
				// Same pattern as Name, but the attribute text is converted to decimal on every
				// read.
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info) , info); }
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
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		public Payment_Term.MemberAttribute_Active Active;
		public class MemberAttribute_Active
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public bool Value
			{
				// Same pattern, converting the attribute text to bool on every read.
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info) , info); }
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
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		public Payment_Term.MemberElement_Description2 Description2;
		/// <summary>
		/// Accessor for a repeatable child element, where each access wraps the matching node in a
		/// fresh Description object.
		/// </summary>
		public class MemberElement_Description2 : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public Description this[int i] { get { return At(i); } }
			public Description At(int index)
			{
				return new Description(owner.GetElementAt(info, index));
			}
			public Description First { get { return new Description(owner.GetElementFirst(info)); } }
			public Description Last { get { return new Description(owner.GetElementLast(info)); } }
			public Description Append() { return new Description(owner.CreateElement(info)); }
			/// <summary>
			/// Derived from Count, so each check counts the child elements again instead of using a
			/// cached value.
			/// </summary>
			public bool Exists { get { return Count > 0; } }

			public int Count { get { return owner.CountElement(info); } }
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index)
			{
				// Removes only the element at the given position, unlike Remove, which is passed
				// just the member info.
				owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Nodes are wrapped in Description lazily, one per step of the enumeration, by
				// Description.Enumerator.
				return new Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_Payment_Term]); } }


		public Payment_Term(System.Xml.XmlNode init)
			: base(init)
		{	
			instantiateMembers();
		}


		/// <summary>
		/// Binds each accessor to its member entry in the binder. The constructor must call this
		/// before any of the four fields is touched.
		/// </summary>
		private void instantiateMembers()
		{
			Name = new Payment_Term.MemberAttribute_Name(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Name]);
			Days = new Payment_Term.MemberAttribute_Days(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Days]);
			Active = new Payment_Term.MemberAttribute_Active(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Active]);
			Description2 = new Payment_Term.MemberElement_Description2(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Description2]);

		}

		// Methods
		public void SetXsiType()
		{
			// Marks the node as Payment_Term in the XML Schema instance namespace, with an empty
			// type namespace, so a reader that honours xsi:type resolves this exact type.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Payment_Term", ""));
		}
		/// <summary>
		/// Turns raw enumerated nodes into Payment_Term wrappers.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			public override object Current
			{
				// A new wrapper is built on each read of Current, so two reads give distinct
				// objects over the same node.
				get { return new Payment_Term((System.Xml.XmlNode) InnerCurrent); }
			}
		}

	} // Payment_Term

	// Enumerated simple type "PedimentoCode"
	public class PedimentoCode : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			/// <summary>
			/// The only member is eA1, with ordinal 0.
			/// </summary>
			eA1, // eq "A1"
			Invalid = -1
		};
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_PedimentoCode]); } }


		public PedimentoCode(System.Xml.XmlNode init)
			: base(init)
		{	
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		// Methods

	} // PedimentoCode

	// Enumerated simple type "Produce"
	public class Produce : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			/// <summary>
			/// Parentheses cannot appear in C# identifiers, so they become underscores: eNO_1_
			/// stands for "NO(1)". Ordinals run from 0 for eNO_1_ to 3 for eYES.
			/// </summary>
			eNO_1_, // eq "NO(1)"
			eNO_2_, // eq "NO(2)"
			eNO_3_, // eq "NO(3)"
			eYES, // eq "YES"
			Invalid = -1
		};
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_Produce]); } }


		public Produce(System.Xml.XmlNode init)
			: base(init)
		{	
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}

		// Methods

	} // Produce
	
} // namespace XmlV2Class.Sales_Invoice_Material_Item
