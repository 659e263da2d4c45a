/*
 * Wraps XML nodes of an invoice material item schema in typed objects. PackageType exposes a
 * string Code attribute, a boolean Active attribute and repeated Name child elements.
 * PackageUseType wraps a simple-typed node and lists a reusable/disposable enumeration. On
 * construction, each wrapper builds one accessor object per member, bound to metadata looked up in
 * Sales_Invoice_Material_Item_TypeInfo.binder by index constants. Accessors keep a reference to
 * their owning wrapper and read or write its node on every call, so they cache no values.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Sales_Invoice_Material_Item
{
	public class PackageType : Altova.Xml.TypeBase
	{
		internal new class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Each read builds a fresh PackageType around the inner enumerator's current node, so
			/// two reads give two distinct wrappers over the same node.
			/// </summary>
			public override object Current { get { return new XmlV2Class.Sales_Invoice_Material_Item.PackageType((XmlNode) InnerCurrent); } }
		}

		/// <summary>
		/// These accessor fields are assigned only in instantiateMembers, which the constructor
		/// calls.
		/// </summary>
		public MemberAttribute_Code Code;
		public MemberAttribute_Active Active;
		public MemberElement_Name Name;
		
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// A new ComplexType is created on every access, from the binder's type table at
				// the PackageType index.
				return new Altova.Xml.Meta.ComplexType(XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_PackageType]);
			}
		}

		#region Constructors and Destructors
		public PackageType(XmlNode init): base(init)
		{
			// Must run in the constructor so that Code, Active and Name are non-null before any
			// caller touches them.
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
			Code = new MemberAttribute_Code(this, XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PackageType_altova_Code]);
			Active = new MemberAttribute_Active(this, XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PackageType_altova_Active]);
			Name = new MemberElement_Name(this, XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PackageType_altova_Name]);
		}
		        
		#endregion // Constructors and Destructors

		#region Applying Schema Type by Derivation

		public void SetXsiType()
		{
			// Writes an xsi:type attribute in the XML Schema instance namespace with the
			// unqualified name PackageType, so the node states its type explicitly.
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PackageType"));
		}

		#endregion // Applying Schema Type by Derivation


		#region Attribute accessor class Code
		public class MemberAttribute_Code
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Code(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}


			
			
			public string Value
			{
				// The getter first locates the attribute on the owner's node, then converts it to
				// a string using the member's metadata. The setter writes through the same
				// metadata.
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// The check is whether the owner returns a non-null attribute for this member, not
			/// whether the value is non-empty.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			#region Meta Information
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			#endregion // Meta Information
		}
		#endregion // Attribute accessor class Code
		
		#region Attribute accessor class Active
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
				// The same lookup as Code, but the text is converted to a bool.
				get { return XmlTreeOperations.CastToBool(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			#region Meta Information
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			#endregion // Meta Information
		}
		#endregion // Attribute accessor class Active
		
		#region Element accessor class Name
		/// <summary>
		/// Gives list-style access to every Name child of the owner, and wraps each one in a
		/// Description.
		/// </summary>
		public class MemberElement_Name : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public Description this[int i]
			{
				get { return At(i); }
			}
			
			public Description At(int index) { return new Description(owner.GetElementAt(info, index)); }
			public Description First { get { return new Description(owner.GetElementFirst(info)); } }
			public Description Last { get { return new Description(owner.GetElementLast(info)); } }
			public Description Append() { return new Description(owner.CreateElement(info)); }
			
			/// <summary>
			/// Derived from Count, so each call counts the matching elements again.
			/// </summary>
			public bool Exists { get { return this.Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			
			public IEnumerator GetEnumerator()
			{
				// Each enumerated element is wrapped by Description.Enumerator rather than
				// returned as a raw XmlNode.
				return new Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			#region Meta Information
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
			#endregion // Meta Information
		}
		#endregion // Element accessor class Name
	}

	public class PackageUseType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// The two schema values map to 0 and 1. Invalid, at -1, lies outside that range.
		/// </summary>
		public enum EnumValues
		{
			eREUSABLE = 0,
			eDISPOSABLE = 1,
			Invalid = -1
		};

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_PackageUseType]);
			}
		}

		#region Constructors and Destructors
		/// <summary>
		/// No attribute or element accessors exist for this type, so instantiateMembers has nothing
		/// to build.
		/// </summary>
		public PackageUseType(XmlNode init): base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		        
		#endregion // Constructors and Destructors

	}
}
