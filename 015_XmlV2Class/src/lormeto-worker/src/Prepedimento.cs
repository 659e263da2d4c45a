using System;
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Prepedimento
{
	public class PaymentMethodType : Altova.Xml.TypeBase
	{
		#region Static Type Information

		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_PaymentMethodType]);
			}
		}

		#endregion

		#region Constructors

		public PaymentMethodType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#endregion
		#region Instantiate Members

		void instantiateMembers() { }

		#endregion
		#region EnumValues Enumeration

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
			e21,
			Invalid = -1
		}

		#endregion
	}

	public class PaymentType : Altova.Xml.TypeBase
	{
		#region Static Type Information

		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_PaymentType]);
			}
		}

		#endregion

		#region Constructors

		public PaymentType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#endregion
		#region Instantiate Members

		void instantiateMembers() { }

		#endregion
		#region EnumValues Enumeration

		public enum EnumValues
		{
			eP,
			eC,
			Invalid = -1
		}

		#endregion
	}
	public class Payment_Term : Altova.Xml.TypeBase
	{
		#region Static Type Information

		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_Payment_Term]);
			}
		}

		#endregion

		#region Constructors

		public Payment_Term(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#endregion
		#region Instantiate Members

		void instantiateMembers()
		{
			Name = new Payment_Term.MemberAttribute_Name(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Payment_Term_altova_Name]);
			Days = new Payment_Term.MemberAttribute_Days(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Payment_Term_altova_Days]);
			Active = new Payment_Term.MemberAttribute_Active(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Payment_Term_altova_Active]);
			Description2 = new Payment_Term.MemberElement_Description2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Payment_Term_altova_Description2]);
		}

		#endregion
		#region Set Xsi:type Attribute

		/// <summary>
		/// Set the xsi:type attribute to specify the current type.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Payment_Term", ""));
		}

		#endregion
		#region Name Member

		public MemberAttribute_Name Name;
		#region MemberAttribute_Name Type

		public class MemberAttribute_Name
		{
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

			/// <summary>
			/// Returns true if the requested attribute exists, otherwise returns false.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			/// <summary>
			/// Removes the requested attribute.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns an object with all the attribute information for this member.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
		}

		#endregion
		#endregion
		#region Days Member

		public MemberAttribute_Days Days;
		#region MemberAttribute_Days Type

		public class MemberAttribute_Days
		{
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

			/// <summary>
			/// Returns true if the requested attribute exists, otherwise returns false.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			/// <summary>
			/// Removes the requested attribute.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns an object with all the attribute information for this member.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
		}

		#endregion
		#endregion
		#region Active Member

		public MemberAttribute_Active Active;
		#region MemberAttribute_Active Type

		public class MemberAttribute_Active
		{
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

			/// <summary>
			/// Returns true if the requested attribute exists, otherwise returns false.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			/// <summary>
			/// Removes the requested attribute.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns an object with all the attribute information for this member.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
		}

		#endregion
		#endregion
		#region Description2 Member

		public MemberElement_Description2 Description2;
		#region MemberElement_Description2 Type

		public class MemberElement_Description2 : System.Collections.IEnumerable
		{
			public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Returns the child element at the index 'i'.
			/// </summary>
			public Description this[int i] { get { return At(i); } }

			/// <summary>
			/// Returns the child element at the specified index.
			/// </summary>
			public Description At(int index)
			{
				return new Description(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Returns the first child element.
			/// </summary>
			public Description First { get { return new Description(owner.GetElementFirst(info)); } }

			/// <summary>
			/// Returns the last child element.
			/// </summary>
			public Description Last { get { return new Description(owner.GetElementLast(info)); } }

			/// <summary>
			/// Creates a new child element and adds it after all existing Description Description2 member instances.
			/// Returns the newly created Description element.
			/// </summary>
			public Description Append()
			{
				Description newElem = new Description(owner.CreateElement(info));

				return newElem;
			}
			/// <summary>
			/// Returns true if the member exists, otherwise returns false.
			/// </summary>
			public bool Exists { get { return Count > 0; } }

			/// <summary>
			/// Returns the number of child elements.
			/// </summary>
			public int Count { get { return owner.CountElement(info); } }

			/// <summary>
			/// Removes all child elements.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Removes the indexed child element.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Returns an object with all the element information for this member.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
		}

		#endregion
		#endregion
		#region Enumerator Type

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current { get { return new Payment_Term((System.Xml.XmlNode)InnerCurrent); } }
		}

		#endregion
	}
}
