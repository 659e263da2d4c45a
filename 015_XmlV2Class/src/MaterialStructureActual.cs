/*
 * Wraps nodes of a System.Xml tree in typed classes, so callers can read and change currency and
 * description data through properties instead of raw XML. Each wrapper keeps the XmlNode passed to
 * its constructor. In instantiateMembers it builds one accessor object per attribute or child
 * element, handing over the wrapper itself plus a MemberInfo looked up by constant index in
 * MaterialStructureActual_TypeInfo.binder.Members. The accessors store no values: every get or set
 * goes to owner.Node through XmlTreeOperations or TypeBase helpers, so edits made through one
 * wrapper are seen by any other wrapper over the same node. The enum-only classes have no members
 * and expose only their schema metadata.
 */
using System;
using System.Collections;
using System.Xml;
using System.Collections.Generic;
using System.ComponentModel;
using Altova.Xml;

namespace XmlV2Class
{
namespace MaterialStructureActual
{
	#region CostMethod

	public class CostMethod : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Values are numbered implicitly from zero (eNC = 0, eNO = 1), while Invalid is pinned to
		/// -1 so it can never collide with a real value.
		/// </summary>
		public enum EnumValues
		{
			eNC,
			eNO,
			Invalid = -1
		}
		
		/// <summary>
		/// Builds a new SimpleType on every read from the shared binder's type table, so comparing
		/// two results by reference will not match even though they describe the same type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CostMethod]);
			}
		}
	
		/// <summary>
		/// The base constructor stores the node first, and only then are the members built, so
		/// every accessor sees a valid owner.Node.
		/// </summary>
		public CostMethod (System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		/// <summary>
		/// Left empty because a simple enumerated type has no attributes or child elements to bind.
		/// </summary>
		private void instantiateMembers()
		{
		}
	}

	#endregion

	#region CostType

	public class CostType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			ePER,
			eFLAT,
			Invalid = -1
		}
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CostType]);
			}
		}
	
		public CostType (System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

	#endregion

	#region CriteriaPreferential

	public class CriteriaPreferential : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Implicit numbering runs eA = 0 through eG = 6, and Invalid stays at -1, outside that
		/// range.
		/// </summary>
		public enum EnumValues
		{
			eA,
			eB,
			eC,
			eD,
			eE,
			eF,
			eG,
			Invalid = -1
		}
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CriteriaPreferential]);
			}
		}
	
		public CriteriaPreferential (System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

	#endregion

	#region Currency

	/// <summary>
	/// Typed view of an element with five attributes and a repeatable Description2 child, each
	/// reached through its own nested accessor field.
	/// </summary>
	public class Currency : Altova.Xml.TypeBase
	{
		public MemberAttribute_Name Name;
		public MemberAttribute_ISOCodeCountry ISOCodeCountry;
		public MemberAttribute_ISOCode ISOCode;
		public MemberAttribute_Active Active;
		public MemberAttribute_CustomCode CustomCode;
		public MemberElement_Description2 Description2;
		
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_Currency]);
			}
		}
	
		public Currency (System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		/// <summary>
		/// The constructor runs this, so these fields are never null after construction. A new
		/// member added to the class must also be created here, or reading its field throws
		/// NullReferenceException.
		/// </summary>
		private void instantiateMembers()
		{
			Name = new MemberAttribute_Name(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_Currency_altova_Name]);
			ISOCodeCountry = new MemberAttribute_ISOCodeCountry(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_Currency_altova_ISOCodeCountry]);
			ISOCode = new MemberAttribute_ISOCode(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_Currency_altova_ISOCode]);
			Active = new MemberAttribute_Active(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_Currency_altova_Active]);
			CustomCode = new MemberAttribute_CustomCode(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_Currency_altova_CustomCode]);
			Description2 = new MemberElement_Description2(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_Currency_altova_Description2]);
		}
		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace with the unqualified
		/// name Currency. This marks the node's type explicitly, which matters when the element's
		/// declared type differs from its content.
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Currency", ""));
		}
		/// <summary>
		/// Adapts a plain enumerator over XmlNodes so foreach yields typed Currency objects.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// A new wrapper is built on each read of Current, and an item that is not an XmlNode
			/// fails the cast with InvalidCastException.
			/// </summary>
			public override object Current { get { return new Currency((System.Xml.XmlNode) InnerCurrent); } }
		}
		#region Attribute accessors

		/// <summary>
		/// Every attribute accessor below follows this pattern: an owner wrapper plus the
		/// MemberInfo that names the attribute, with all state kept in the XML node.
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
			
			/// <summary>
			/// Reads the attribute live on each call by locating it on owner.Node and converting it
			/// with the member's type info. The setter writes the converted value straight back
			/// into the node.
			/// </summary>
			public string Value {
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Tests for the attribute node itself, so an attribute that is present but empty still
			/// counts as existing.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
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

		public class MemberAttribute_ISOCodeCountry
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ISOCodeCountry(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value {
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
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

		public class MemberAttribute_ISOCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value {
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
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

		public class MemberAttribute_Active
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Same flow as the string accessors, but CastToBool turns the attribute text into a
			/// bool and the setter takes the bool overload of SetValue.
			/// </summary>
			public bool Value {
				get {
					return XmlTreeOperations.CastToBool(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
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

		public class MemberAttribute_CustomCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CustomCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value {
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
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

		#endregion Attribute accessors

		#region Element accessors

		/// <summary>
		/// Gives list-style access to the repeatable Description2 children. Every call queries
		/// owner.Node again, so Count and the indexes follow any changes made elsewhere.
		/// </summary>
		public class MemberElement_Description2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// Shorthand for At, so both paths share one lookup.
			/// </summary>
			public Description this[int i] {
				get {
					return At(i);
				}
			}
			public Description At(int index)
			{
				return new Description(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// First and Last each wrap a fresh node lookup, and two reads give two distinct
			/// Description objects.
			/// </summary>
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
			/// <summary>
			/// Creates a new child element through the owner and returns it already wrapped, ready
			/// for its attributes to be set.
			/// </summary>
			public Description Append()
			{
				return new Description(owner.CreateElement(info));
			}
			/// <summary>
			/// Derived from Count, so it costs a full count of matching children.
			/// </summary>
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			public void Remove() {
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Walks the child elements through XmlTreeOperations.GetElements directly, and
			/// Description.Enumerator wraps each one as it is reached.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				 return new Description.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}

		#endregion Element accessors

	}

	#endregion

	#region Description

	/// <summary>
	/// Typed view of a description element that carries only two string attributes,
	/// DisplayDescription and Culture.
	/// </summary>
	public class Description : Altova.Xml.TypeBase
	{
		public MemberAttribute_DisplayDescription DisplayDescription;
		public MemberAttribute_Culture Culture;
		
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_Description]);
			}
		}
	
		/// <summary>
		/// The same construction order as Currency: store the node, then bind both attribute
		/// accessors.
		/// </summary>
		public Description (System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
			DisplayDescription = new MemberAttribute_DisplayDescription(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);
			Culture = new MemberAttribute_Culture(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_Description_altova_Culture]);
		}
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Description", ""));
		}
		/// <summary>
		/// Used by Currency.MemberElement_Description2.GetEnumerator to turn raw child nodes into
		/// Description wrappers.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new Description((System.Xml.XmlNode) InnerCurrent); } }
		}
		#region Attribute accessors

		/// <summary>
		/// Gets and sets the DisplayDescription attribute as a string, going through owner.Node
		/// each time.
		/// </summary>
		public class MemberAttribute_DisplayDescription
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_DisplayDescription(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value {
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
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

		/// <summary>
		/// Gets and sets the Culture attribute as a string, and Remove deletes it from the node.
		/// </summary>
		public class MemberAttribute_Culture
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Culture(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Reads the attribute fresh from the node on each access, with nothing cached.
			/// </summary>
			public string Value {
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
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

		#endregion Attribute accessors

	}

	#endregion

}
}
