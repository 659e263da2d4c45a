/*
 * Wraps XML nodes in typed objects for three schema types: CostType, Currency and Description. The
 * simple type CostType only wraps a node and declares its enum values. Each complex type gets an
 * accessor object per attribute when it is constructed. Each accessor reads or writes its
 * attribute straight on the owner's current node, with no cached copy. All metadata comes from the
 * shared Purchase_Invoice_Material_Item_TypeInfo.binder tables, selected by index constants.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;


namespace XmlV2Class.Purchase_Invoice_Material_Item
{
	//
	// Enum for simple type Purchase_Invoice_Material_Item.altova.CostType (Purchase_Invoice_Material_Item.altova.CostType)
	//

	public class CostType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// C# numbers the unassigned members in order, so ePER is 0 and eFLAT is 1, while Invalid
		/// is pinned to -1 so it cannot clash with a real value.
		/// </summary>
		public enum EnumValues
		{
			ePER,
			eFLAT,
			Invalid = -1,
		}

		/// <summary>
		/// The new modifier hides the base class's StaticInfo, and each get builds a fresh
		/// SimpleType around the binder.Types entry for CostType, so two reads never return the
		/// same object.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
                return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_CostType]);
			}
		}

		/// <summary>
		/// instantiateMembers is empty because this simple type has no attributes to bind; the call
		/// only keeps the same construction shape as the complex types.
		/// </summary>
		public CostType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() { }
	}

	//
	// Wrapper classes for complexType Currency 
	//
	public class Currency : Altova.Xml.TypeBase
	{

		/// <summary>
		/// Each read returns a new ComplexType wrapper around the binder.Types entry picked by the
		/// Currency index constant, so compare its contents, not references.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
                return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_Currency]);
			}
		}

		/// <summary>
		/// Turns a raw node enumerator into a sequence of Currency wrappers; each read of Current
		/// builds a new Currency around the inner node, so repeated reads give distinct objects
		/// over one XmlNode.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public override Object Current
			{
				get { return new Currency((System.Xml.XmlNode)InnerCurrent); }
			}
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
		}


		/// <summary>
		/// instantiateMembers must run after base(init) has stored the node, because every accessor
		/// reaches the XML through owner.Node; skipping it would leave the four public fields null.
		/// </summary>
		public Currency(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// These fields are set once in the constructor, and each one holds this object as owner
		/// plus one attribute's member metadata.
		/// </summary>
		public MemberAttribute_Name Name;
		public MemberAttribute_ISOCodeCountry ISOCodeCountry;
		public MemberAttribute_ISOCode ISOCode;
		public MemberAttribute_Active Active;
        /// <summary>
        /// Every operation goes back to owner.Node, so a node that changes under the wrapper is
        /// seen on the next read. The getter finds the attribute by info, then converts it to a
        /// string using the same metadata. The setter hands the value to SetValue, which writes the
        /// attribute that info describes.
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

            public String Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            /// <summary>
            /// Checks presence through the owner's GetAttribute rather than through Value, so a
            /// caller can test for the attribute before converting it.
            /// </summary>
            public bool Exists()
            {
                return !(owner.GetAttribute(info) == null);
            }

            /// <summary>
            /// Removal is delegated to the owner with the same metadata, so a following Exists call
            /// asks the owner again rather than any state kept in this accessor.
            /// </summary>
            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            /// <summary>
            /// Builds a new Attribute metadata wrapper on every call, exposing the schema
            /// description of this member rather than its value.
            /// </summary>
            public Altova.Xml.Meta.Attribute Info
            {
                get
                {
                    return new Altova.Xml.Meta.Attribute(info);
                }
            }

        }
        /// <summary>
        /// Same read, write, test and remove pattern as MemberAttribute_Name; only the member
        /// metadata given at construction differs.
        /// </summary>
        public class MemberAttribute_ISOCodeCountry
        {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
            public MemberAttribute_ISOCodeCountry(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            public String Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            public bool Exists()
            {
                return !(owner.GetAttribute(info) == null);
            }

            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            public Altova.Xml.Meta.Attribute Info
            {
                get
                {
                    return new Altova.Xml.Meta.Attribute(info);
                }
            }

        }
        /// <summary>
        /// Same pattern again, bound to the ISOCode member entry.
        /// </summary>
        public class MemberAttribute_ISOCode
        {
            private Altova.Xml.TypeBase owner;
            private Altova.TypeInfo.MemberInfo info;
            public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
            {
                this.owner = owner;
                this.info = info;
            }

            public String Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            public bool Exists()
            {
                return !(owner.GetAttribute(info) == null);
            }

            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            public Altova.Xml.Meta.Attribute Info
            {
                get
                {
                    return new Altova.Xml.Meta.Attribute(info);
                }
            }

        }
        /// <summary>
        /// Unlike the other three accessors, this one is typed as bool: the getter converts through
        /// CastToBool and the setter passes a bool to SetValue.
        /// </summary>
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
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            public bool Exists()
            {
                return !(owner.GetAttribute(info) == null);
            }

            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            public Altova.Xml.Meta.Attribute Info
            {
                get
                {
                    return new Altova.Xml.Meta.Attribute(info);
                }
            }

        }


		/// <summary>
		/// Each index constant selects one binder.Members entry, and a mismatched constant would
		/// silently bind an accessor to the wrong attribute. The order of the four assignments does
		/// not matter, since each is independent.
		/// </summary>
		private void instantiateMembers()
		{
			Name = new MemberAttribute_Name(this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_Currency_altova_Name]);
			ISOCodeCountry = new MemberAttribute_ISOCodeCountry(this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_Currency_altova_ISOCodeCountry]);
			ISOCode = new MemberAttribute_ISOCode(this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_Currency_altova_ISOCode]);
			Active = new MemberAttribute_Active(this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_Currency_altova_Active]);
		}

		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace. Its qualified name is
		/// Currency with an empty namespace URI, marking the element's runtime type explicitly.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Currency", ""));
		}

	}
	//
	// Wrapper classes for complexType Description 
	//
	public class Description : Altova.Xml.TypeBase
	{

		/// <summary>
		/// Works like Currency.StaticInfo, but reads the binder.Types entry for the Description
		/// index.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
                return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_Description]);
			}
		}

		/// <summary>
		/// Wraps each node from the inner enumerator in a new Description on every read of Current.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public override Object Current
			{
				get { return new Description((System.Xml.XmlNode)InnerCurrent); }
			}
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
		}


		/// <summary>
		/// Binding the two attribute accessors here means DisplayDescription and Culture are usable
		/// as soon as the object exists.
		/// </summary>
		public Description(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		public MemberAttribute_DisplayDescription DisplayDescription;
		public MemberAttribute_Culture Culture;

        /// <summary>
        /// Reads and writes one string attribute on owner.Node using the metadata given at
        /// construction, with the same pattern as the Currency accessors.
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

            public String Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            public bool Exists()
            {
                return !(owner.GetAttribute(info) == null);
            }

            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            public Altova.Xml.Meta.Attribute Info
            {
                get
                {
                    return new Altova.Xml.Meta.Attribute(info);
                }
            }

        }
        /// <summary>
        /// Identical in shape to MemberAttribute_DisplayDescription and differs only in the member
        /// entry it is bound to.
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

            public String Value
            {
                get
                {
                    return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
                }
                set
                {
                    Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
                }
            }

            public bool Exists()
            {
                return !(owner.GetAttribute(info) == null);
            }

            public void Remove()
            {
                owner.RemoveAttribute(info);
            }

            public Altova.Xml.Meta.Attribute Info
            {
                get
                {
                    return new Altova.Xml.Meta.Attribute(info);
                }
            }

        }


		/// <summary>
		/// Both accessors share this object as owner, so they always act on the same node; the
		/// index constants decide which attribute each one touches.
		/// </summary>
		private void instantiateMembers()
		{
			DisplayDescription = new MemberAttribute_DisplayDescription(this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);
			Culture = new MemberAttribute_Culture(this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_Description_altova_Culture]);
		}

		/// <summary>
		/// Sets xsi:type to the unqualified name Description in the XML Schema instance namespace.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Description", ""));
		}

	}
}
