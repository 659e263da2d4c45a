/*
 * Wraps XML nodes of a purchase order item schema as typed objects: five simple types that each
 * declare an enumeration of allowed values, and the complex type Payment_Term, which reaches its
 * attributes and Description2 child elements through small accessor classes. Each wrapper passes
 * its XmlNode to the TypeBase constructor, and the accessors read and write that node through
 * XmlTreeOperations and base-class helpers. Schema metadata comes from the shared tables in
 * Purchase_Order_Item_TypeInfo.binder, indexed by type and member constants. Payment_Term's
 * constructor binds the accessors to those member entries, so they are ready once construction
 * ends.
 */
using System;
using System.Xml;
using System.Collections;
using System.ComponentModel;
using Altova.Types;
using Altova.Xml;
using System.Xml.Schema;

namespace XmlV2Class.Purchase_Order_Item
{
	public class PaymentMethodType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Members take implicit ordinals from 0 in declaration order, so a name does not match its
		/// number: e0 is 0, e2 is 1 and e20 is 17, while Invalid is pinned to -1 outside that
		/// range.
		/// </summary>
		public enum EnumValues {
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
		};

		/// <summary>
		/// Builds a new SimpleType descriptor from the binder's type table on every read, so two
		/// reads never return the same reference.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_PaymentMethodType]);
			}
		}

		/// <summary>
		/// The node goes to the base class, whose Node property later serves as the backing
		/// storage; instantiateMembers follows but binds nothing for a simple type.
		/// </summary>
		public PaymentMethodType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	} // PaymentMethodType Class


	public class PaymentType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Implicit ordinals make eP 0 and eC 1, with Invalid at -1.
		/// </summary>
		public enum EnumValues {
			eP,
			eC,
			Invalid = -1
		};

		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_PaymentType]);
			}
		}

		public PaymentType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	} // PaymentType Class


	public class Payment_Term : Altova.Xml.TypeBase
	{
		public Payment_Term.MemberAttribute_Name Name;
		public Payment_Term.MemberAttribute_Days Days;
		public Payment_Term.MemberAttribute_Active Active;
		public Payment_Term.MemberElement_Description2 Description2;

		/// <summary>
		/// Writes xsi:type in the XML Schema instance namespace, naming Payment_Term with an empty
		/// namespace; the new modifier hides the base version, so this one runs only through a
		/// Payment_Term reference.
		/// </summary>
		public new void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Payment_Term", ""));
		}

		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_Payment_Term]);
			}
		}

		/// <summary>
		/// instantiateMembers must run here, or the four public accessor fields stay null and any
		/// member access throws.
		/// </summary>
		public Payment_Term(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Adapts an enumerator over raw nodes: each read of Current casts the inner item to
		/// XmlNode and wraps it in a new Payment_Term, so two reads at one position give distinct
		/// objects over the same node.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator( IEnumerator inner ) : base(inner)
			{}
			public override object Current { get { return new Payment_Term((XmlNode) this.InnerCurrent); } }
		} // Enumerator class

		/// <summary>
		/// Each accessor gets this instance as owner plus its entry in the binder's member table,
		/// and reads owner.Node afresh on every call.
		/// </summary>
		private void instantiateMembers()
		{
			Name = new Payment_Term.MemberAttribute_Name(this, Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Name]);
			Days = new Payment_Term.MemberAttribute_Days(this, Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Days]);
			Active = new Payment_Term.MemberAttribute_Active(this, Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Active]);
			Description2 = new Payment_Term.MemberElement_Description2(this, Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Description2]);
		}
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// The getter finds the attribute matching the member info and converts it to a string
			/// with that info; the setter hands the value and the same info to SetValue on the
			/// owner's node.
			/// </summary>
			public string Value { 
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info); 
				}
				set {
					XmlTreeOperations.SetValue(this.owner.Node,  this.info, value);}
				}

			/// <summary>
			/// Presence is judged only by a non-null result from the owner's attribute lookup, not
			/// by the attribute's text.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }

			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		public class MemberAttribute_Days
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Days(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Same path as Name, but the found attribute is converted with CastToDecimal and a
			/// decimal is written back.
			/// </summary>
			public decimal Value { 
				get {
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info); 
				}
				set {
					XmlTreeOperations.SetValue(this.owner.Node,  this.info, value);}
				}

			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }

			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		public class MemberAttribute_Active
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Same path as Name, with the attribute converted through CastToBool.
			/// </summary>
			public bool Value { 
				get {
					return XmlTreeOperations.CastToBool(XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info); 
				}
				set {
					XmlTreeOperations.SetValue(this.owner.Node,  this.info, value);}
				}

			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }

			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// <summary>
		/// Presents the owner's repeated Description2 children as an indexed, countable, enumerable
		/// collection; every lookup wraps the found node in a new Description.
		/// </summary>
		public class MemberElement_Description2 : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public Description this[int i] { get { return At(i); } }

			public Description At(int index) { return new Description(this.owner.GetElementAt(this.info, index)); }
			public Description First { get { return new Description(this.owner.GetElementFirst(this.info)); } }
			public Description Last { get { return new Description(this.owner.GetElementLast(this.info)); } }
			/// <summary>
			/// Creates a new child element through the owner and returns it already wrapped, so
			/// callers can fill it in directly.
			/// </summary>
			public Description Append() { return new Description(this.owner.CreateElement(this.info)); }
			/// <summary>
			/// Derived from Count, so each read counts the matching children again; zero children
			/// gives false.
			/// </summary>
			public bool Exists { get { return this.Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

			/// <summary>
			/// Wraps the element list found under the owner's node in Description.Enumerator, so a
			/// foreach yields Description objects rather than raw nodes.
			/// </summary>
			public IEnumerator GetEnumerator() {
				return new Description.Enumerator(XmlTreeOperations.GetElements(owner.Node, this.info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element (this.info);
				}
			}
		}
	} // Payment_Term Class


	public class PedimentoCode : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Ordinals run from 0 in declaration order, so eA1 is 0, eA3 is 1 and the last member,
		/// eRT, is 76; Invalid stays -1.
		/// </summary>
		public enum EnumValues {
			eA1,
			eA3,
			eC1,
			eC2,
			eD1,
			eGC,
			eK1,
			eL1,
			eP1,
			eS2,
			eT1,
			eVF,
			eVU,
			eV1,
			eV2,
			eV5,
			eV6,
			eV7,
			eV9,
			eVD,
			eAD,
			eAJ,
			eBA,
			eBB,
			eBC,
			eBD,
			eBE,
			eBF,
			eBH,
			eBI,
			eBM,
			eBO,
			eBP,
			eBR,
			eH1,
			eH8,
			eI1,
			eF4,
			eF5,
			eA4,
			eE1,
			eE2,
			eG1,
			eC3,
			eK2,
			eA5,
			eE3,
			eE4,
			eG2,
			eK3,
			eF2,
			eF3,
			eV3,
			eV4,
			eF8,
			eF9,
			eG6,
			eG7,
			eV8,
			eM1,
			eM2,
			eJ3,
			eG8,
			eM3,
			eM4,
			eM5,
			eJ4,
			eT3,
			eT6,
			eT7,
			eT9,
			eR1,
			eCT,
			eR3,
			eIN,
			eAF,
			eRT,
			Invalid = -1
		};

		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_PedimentoCode]);
			}
		}

		public PedimentoCode(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	} // PedimentoCode Class


	public class PedimentoStatusType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// e1 is declared first, so its ordinal is 0 and e0's is 1; comparing these by number must
		/// not assume the name equals the value.
		/// </summary>
		public enum EnumValues {
			e1,
			e0,
			Invalid = -1
		};

		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_PedimentoStatusType]);
			}
		}

		public PedimentoStatusType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	} // PedimentoStatusType Class


	public class Produce : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Implicit ordinals give eNO_1_ 0, eNO_2_ 1, eNO_3_ 2 and eYES 3.
		/// </summary>
		public enum EnumValues {
			eNO_1_,
			eNO_2_,
			eNO_3_,
			eYES,
			Invalid = -1
		};

		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_Produce]);
			}
		}

		public Produce(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	} // Produce Class


}
