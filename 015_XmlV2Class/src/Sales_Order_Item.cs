/*
 * Wraps nodes of an XML document in typed classes bound to schema metadata kept in
 * Sales_Order_Item_TypeInfo.binder. Each class passes the XmlNode it is built from to TypeBase,
 * then instantiateMembers creates accessor objects, each tied to a MemberInfo looked up in the
 * binder. PaymentMethodType, PaymentType, PedimentoCode and Produce have no members and expose
 * only StaticInfo and an EnumValues set. Payment_Term exposes three attributes and one repeatable
 * child element. Its accessors store no values and read and write straight through owner.Node via
 * XmlTreeOperations.
 */
using System;
namespace XmlV2Class.Sales_Order_Item
{
	// XmlV2Class.Sales_Order_Item.PaymentMethodType
	public class PaymentMethodType : Altova.Xml.TypeBase
	{
	
		/// <summary>
		/// Builds a fresh SimpleType wrapper on every get from the binder's Types table at this
		/// type's index, and hides the base StaticInfo through new.
		/// </summary>
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_PaymentMethodType]);
			}
		}

		/// <summary>
		/// The node goes to TypeBase first, so Node is set before instantiateMembers runs.
		/// </summary>
		public PaymentMethodType (System.Xml.XmlNode init) : base (init)
		{ instantiateMembers(); }

		private void instantiateMembers ()
		{
 }
		/// <summary>
		/// Unnumbered members count up from 0 in the order listed, so e0 is 0, e2 is 1 and e4 is 2.
		/// The integer values do not follow the digits in the names, and only Invalid is set
		/// explicitly, to -1.
		/// </summary>
		public enum EnumValues
		{
			e0,
			e2,
			e4,
			e5,
			e6,
			e7,
			e8,
			e9,
			e10,
			e11,
			e12,
			e13,
			e14,
			e15,
			e16,
			e18,
			e19,
			e20,
			Invalid = -1
		}

	} // PaymentMethodType
	
	// XmlV2Class.Sales_Order_Item.PaymentType
	public class PaymentType : Altova.Xml.TypeBase
	{
	
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_PaymentType]);
			}
		}

		public PaymentType (System.Xml.XmlNode init) : base (init)
		{ instantiateMembers(); }

		private void instantiateMembers ()
		{
 }
		/// <summary>
		/// eP is 0 and eC is 1, while Invalid is set to -1.
		/// </summary>
		public enum EnumValues
		{
			eP,
			eC,
			Invalid = -1
		}

	} // PaymentType
	
	// XmlV2Class.Sales_Order_Item.Payment_Term
	public class Payment_Term : Altova.Xml.TypeBase
	{
	
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_Payment_Term]);
			}
		}

		public Payment_Term (System.Xml.XmlNode init) : base (init)
		{ instantiateMembers(); }

		/// <summary>
		/// Each accessor gets this as its owner plus the binder entry for its member. Because the
		/// constructor calls this method, the four public fields are filled before a caller can
		/// reach them.
		/// </summary>
		private void instantiateMembers ()
		{
				Name = new MemberAttribute_Name(this, Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Name ]);
				Days = new MemberAttribute_Days(this, Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Days ]);
				Active = new MemberAttribute_Active(this, Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Active ]);
				Description2 = new MemberElement_Description2(this, Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Description2 ]);
 }
		/// <summary>
		/// Writes an xsi:type attribute in the XMLSchema-instance namespace whose value is the
		/// qualified name Payment_Term with an empty namespace.
		/// </summary>
		public void SetXsiType ()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Payment_Term", ""));
		}

		/// <summary>
		/// Turns an enumerator over XML nodes into one over Payment_Term wrappers. Current builds a
		/// new wrapper on each read, so two reads give separate objects over the same node.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					return new Payment_Term((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}


		public MemberAttribute_Name Name;
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Name (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// The getter finds the attribute on owner.Node and converts it with CastToString using
			/// info. The setter hands the value to SetValue with the same info.
			/// </summary>
			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), this.info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value);
				}
			}
			/// <summary>
			/// Presence is tested by GetAttribute returning non-null, the same lookup that Remove
			/// then deletes.
			/// </summary>
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		}

		public MemberAttribute_Days Days;
		public class MemberAttribute_Days
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Days (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Same pattern as Name, except the attribute text is converted to decimal by
			/// CastToDecimal.
			/// </summary>
			public decimal Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), this.info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value);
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
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		}

		public MemberAttribute_Active Active;
		public class MemberAttribute_Active
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Active (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Converted to bool by CastToBool, while the setter passes the bool to SetValue.
			/// </summary>
			public bool Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), this.info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value);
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
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		}

		public MemberElement_Description2 Description2;
		/// <summary>
		/// Views the child elements matched by info as an indexed, enumerable collection of
		/// Description wrappers. Every call queries owner again, so results follow the current
		/// tree.
		/// </summary>
		public class MemberElement_Description2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Description2 (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public XmlV2Class.Sales_Order_Item.Description this[int i]
			{
				get { return this.At(i); }
			}
			/// <summary>
			/// The element at index is wrapped in a new Description, and RemoveAt uses the same
			/// index numbering.
			/// </summary>
			public XmlV2Class.Sales_Order_Item.Description At(int index)
			{
				return new XmlV2Class.Sales_Order_Item.Description(owner.GetElementAt(info, index));
			}
			public XmlV2Class.Sales_Order_Item.Description First
			{
				get
				{
					return new XmlV2Class.Sales_Order_Item.Description(owner.GetElementFirst(info));
				}
			}
			public XmlV2Class.Sales_Order_Item.Description Last
			{
				get
				{
					return new XmlV2Class.Sales_Order_Item.Description(owner.GetElementLast(info));
				}
			}
			
			/// <summary>
			/// Creates a new child element through owner.CreateElement and returns it wrapped so
			/// the caller can fill it in.
			/// </summary>
			public XmlV2Class.Sales_Order_Item.Description Append()
			{
				return new XmlV2Class.Sales_Order_Item.Description(owner.CreateElement(info));
			}
			/// <summary>
			/// Derived from Count, so each read counts the matching elements again.
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			/// <summary>
			/// Remove passes only info, while RemoveAt targets a single index.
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
			/// Wraps each element returned by GetElements in a Description through
			/// Description.Enumerator.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
			
		}

	} // Payment_Term
	
	// XmlV2Class.Sales_Order_Item.PedimentoCode
	public class PedimentoCode : Altova.Xml.TypeBase
	{
	
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_PedimentoCode]);
			}
		}

		public PedimentoCode (System.Xml.XmlNode init) : base (init)
		{ instantiateMembers(); }

		private void instantiateMembers ()
		{
 }
		/// <summary>
		/// eA1 is the only named value and is 0.
		/// </summary>
		public enum EnumValues
		{
			eA1,
			Invalid = -1
		}

	} // PedimentoCode
	
	// XmlV2Class.Sales_Order_Item.Produce
	public class Produce : Altova.Xml.TypeBase
	{
	
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_Produce]);
			}
		}

		public Produce (System.Xml.XmlNode init) : base (init)
		{ instantiateMembers(); }

		private void instantiateMembers ()
		{
 }
		/// <summary>
		/// eNO_1_ through eYES take 0 to 3 in order, and Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eNO_1_,
			eNO_2_,
			eNO_3_,
			eYES,
			Invalid = -1
		}

	} // Produce

} // namespace XmlV2Class.Sales_Order_Item
