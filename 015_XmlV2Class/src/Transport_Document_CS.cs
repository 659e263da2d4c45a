/*
 * Wraps XML nodes in typed accessors for a payment-type value and a payment-term element. A
 * Payment_Term is built over an existing XmlNode, and its constructor creates one accessor object
 * per attribute or child element. Each accessor holds only the owner wrapper and the member
 * metadata, which is looked up by index in the shared binder tables. Every read or write goes
 * straight to the owner's node, so values are never cached and changes show at once in the
 * underlying XML. PaymentType carries only schema metadata and an enumeration of its allowed
 * values.
 */
#pragma warning disable 1591
namespace XmlV2Class.Transport_Document
{
	public class PaymentType : global::Altova.Xml.TypeBase
	{
		public new static global::Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Each get builds a new wrapper around the binder's type-table entry at the
				// PaymentType index; the cast requires that entry to be simple-type metadata.
				return new global::Altova.Xml.Meta.SimpleType( (global::Altova.TypeInfo.SimpleTypeInfo)global::XmlV2Class.Transport_Document.Transport_Document_TypeInfo.binder.Types[global::XmlV2Class.Transport_Document.Transport_Document_TypeInfo._altova_ti_altova_PaymentType] );
			}
		}

		/// <summary>
		/// There are no attribute or element accessors to build, so instantiateMembers is empty and
		/// the wrapper only stores the node.
		/// </summary>
		public PaymentType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eP,
			eC,
			/// <summary>
			/// eP and eC take 0 and 1, so -1 cannot collide with a listed value.
			/// </summary>
			Invalid = -1,
		}
	}
	public class Payment_Term : global::Altova.Xml.TypeBase
	{
		/// <summary>
		/// These four accessors are assigned only in instantiateMembers, which the constructor
		/// calls, so they are non-null once construction finishes.
		/// </summary>
		public Payment_Term.MemberAttribute_Name Name;
		public Payment_Term.MemberAttribute_Days Days;
		public Payment_Term.MemberAttribute_Active Active;
		public Payment_Term.MemberElement_Description2 Description2;
		public new static global::Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// As with PaymentType, a fresh metadata wrapper is made on every access; here the
				// cast requires a complex-type entry.
				return new global::Altova.Xml.Meta.ComplexType( (global::Altova.TypeInfo.ComplexTypeInfo)global::XmlV2Class.Transport_Document.Transport_Document_TypeInfo.binder.Types[global::XmlV2Class.Transport_Document.Transport_Document_TypeInfo._altova_ti_altova_Payment_Term] );
			}
		}

		public Payment_Term(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
			// Each accessor gets this wrapper as owner, so all of them read and write the same
			// node passed to the constructor.
			Name = new global::XmlV2Class.Transport_Document.Payment_Term.MemberAttribute_Name(this, global::XmlV2Class.Transport_Document.Transport_Document_TypeInfo.binder.Members[global::XmlV2Class.Transport_Document.Transport_Document_TypeInfo._altova_mi_altova_Payment_Term_altova_Name]);
			Days = new global::XmlV2Class.Transport_Document.Payment_Term.MemberAttribute_Days(this, global::XmlV2Class.Transport_Document.Transport_Document_TypeInfo.binder.Members[global::XmlV2Class.Transport_Document.Transport_Document_TypeInfo._altova_mi_altova_Payment_Term_altova_Days]);
			Active = new global::XmlV2Class.Transport_Document.Payment_Term.MemberAttribute_Active(this, global::XmlV2Class.Transport_Document.Transport_Document_TypeInfo.binder.Members[global::XmlV2Class.Transport_Document.Transport_Document_TypeInfo._altova_mi_altova_Payment_Term_altova_Active]);
			Description2 = new global::XmlV2Class.Transport_Document.Payment_Term.MemberElement_Description2(this, global::XmlV2Class.Transport_Document.Transport_Document_TypeInfo.binder.Members[global::XmlV2Class.Transport_Document.Transport_Document_TypeInfo._altova_mi_altova_Payment_Term_altova_Description2]);
		}


		public void SetXsiType()
		{
			// Writes an xsi:type attribute in the XMLSchema-instance namespace whose value is the
			// unqualified name Payment_Term.
			global::Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type","http://www.w3.org/2001/XMLSchema-instance", new global::System.Xml.XmlQualifiedName("Payment_Term",""));
		}

		internal class Enumerator : global::Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					// A new Payment_Term is built on every read of Current, so two reads give
					// distinct wrappers over the same node; the cast requires the inner items to
					// be XmlNodes.
					return new global::XmlV2Class.Transport_Document.Payment_Term((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		public class MemberAttribute_Name
		{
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
				// using the member metadata; the setter writes through that same metadata.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists()
			{
				// Presence is checked against the live node on each call, so it reflects any
				// earlier Remove or Value set.
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public global::Altova.Xml.Meta.Attribute Info 
			{
				get
				{
					return new global::Altova.Xml.Meta.Attribute(info);
				}
			}
		}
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
				// Same lookup as Name, but the text is converted to decimal, so a day count is not
				// limited to whole numbers here.
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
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
			public global::Altova.Xml.Meta.Attribute Info 
			{
				get
				{
					return new global::Altova.Xml.Meta.Attribute(info);
				}
			}
		}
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
				// Same lookup as Name, converting the attribute text to bool.
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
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
			public global::Altova.Xml.Meta.Attribute Info 
			{
				get
				{
					return new global::Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		public class MemberElement_Description2 : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public global::XmlV2Class.Transport_Document.Description this[int i]
			{
				get { return At(i); }
			}
			public global::XmlV2Class.Transport_Document.Description At(int index)
			{
				// The index is passed unchanged to the owner's element lookup; the result is
				// wrapped in a new Description each call.
				return new global::XmlV2Class.Transport_Document.Description(owner.GetElementAt(info, index));
			}
			public global::XmlV2Class.Transport_Document.Description First
			{
				get { return new global::XmlV2Class.Transport_Document.Description(owner.GetElementFirst(info)); }
			}
			public global::XmlV2Class.Transport_Document.Description Last
			{
				get { return new global::XmlV2Class.Transport_Document.Description(owner.GetElementLast(info)); }
			}
			public global::XmlV2Class.Transport_Document.Description Append()
			{
				// Creates a new child element for this member on the owner's node and returns a
				// wrapper over it.
				return new global::XmlV2Class.Transport_Document.Description(owner.CreateElement(info));
			}
			public bool Exists
			{
				get
				{
					// Derived from Count, so each check recounts the matching child elements in
					// the node.
					return Count > 0;
				}
			}
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			public void Remove()
			{
				// Remove acts on the member as a whole, while RemoveAt targets a single position
				// among the matching elements.
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// Gets the matching child elements from the owner's node and wraps each one in a
				// Description as it is enumerated.
				return new global::XmlV2Class.Transport_Document.Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public global::Altova.Xml.Meta.Element Info
			{
				get
				{
					return new global::Altova.Xml.Meta.Element(info);
				}
			}
		}
	}
}
#pragma warning restore 1591
