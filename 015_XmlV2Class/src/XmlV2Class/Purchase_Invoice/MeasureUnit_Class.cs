/*
 * Wraps one XML element node and gives typed access to four of its attributes through nested
 * accessor objects. Each accessor holds the owning wrapper and a member descriptor from
 * Purchase_Invoice_TypeInfo.binder. Every read, write, check and removal goes to the owner's node
 * at the time of the call. The constructor binds all four accessors. Enumerator turns each node
 * from another enumerator into a MeasureUnit.
 */
using System;
using Altova.Xml;
using xc = Altova.Xml.XmlTreeOperations;
using Meta = Altova.Xml.Meta;

namespace XmlV2Class.Purchase_Invoice
{
	public class MeasureUnit : Altova.Xml.TypeBase
	{
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Name (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { 
				this.owner = owner; this.info = info; }

			public string Value {
				// Finds the attribute on the owner's node by its descriptor and converts it with
				// the same descriptor.
				get { return xc.CastToString (xc.FindAttribute (owner.Node, info), info); }
				set { xc.SetValue (owner.Node, info, value); }
			}

			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute (info); }
			
			public Meta.Attribute Info {
				get { return new Meta.Attribute(info); }
			}
		}

		public MemberAttribute_Name Name;

		public class MemberAttribute_ISOCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ISOCode (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { 
				this.owner = owner; this.info = info; }

			public string Value {
				get { return xc.CastToString (xc.FindAttribute (owner.Node, info), info); }
				set { xc.SetValue (owner.Node, info, value); }
			}

			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute (info); }
			
			public Meta.Attribute Info {
				get { return new Meta.Attribute(info); }
			}
		}

		public MemberAttribute_ISOCode ISOCode;

		public class MemberAttribute_Type2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Type2 (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { 
				this.owner = owner; this.info = info; }

			public string Value {
				get { return xc.CastToString (xc.FindAttribute (owner.Node, info), info); }
				set { xc.SetValue (owner.Node, info, value); }
			}

			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute (info); }
			
			public Meta.Attribute Info {
				get { return new Meta.Attribute(info); }
			}
			public MeasureType.EnumValues EnumerationValue {
            	// Looks up the attribute text among the type's facets, passing 0 and 10 as the
            	// index range, and casts the index it finds to the enum.
            	get { return (MeasureType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(info, xc.CastToString(xc.FindAttribute(owner.Node, info), info), 0, 10); }
            	// Only 0 through 9 are written, as the facet text at that position, so 3 stores
            	// facets[3].stringValue; 10 or -1 throws IndexOutOfRangeException and leaves the
            	// node unchanged.
            	set { if ((int)value >= 0 && (int)value < 10) xc.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); }
        	}
		}

		public MemberAttribute_Type2 Type2;

		public class MemberAttribute_CustomCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CustomCode (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { 
				this.owner = owner; this.info = info; }

			public int Value {
				// Unlike the other accessors, this one converts with CastToInt, so Value is an
				// int.
				get { return xc.CastToInt (xc.FindAttribute (owner.Node, info), info); }
				set { xc.SetValue (owner.Node, info, value); }
			}

			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute (info); }
			
			public Meta.Attribute Info {
				get { return new Meta.Attribute(info); }
			}
		}
		
		public MemberAttribute_CustomCode CustomCode;
		
		public static Meta.ComplexType StaticInfo {
			get {
				// A new ComplexType descriptor is built on every call.
				return new Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_MeasureUnit]);
			}
		}
		
		public MeasureUnit (System.Xml.XmlNode init) : base (init) { instantiateMembers(); }

		private void instantiateMembers ()
		{
			// Each descriptor comes from the binder's member table by a fixed index constant,
			// which must match this attribute.
			Name = new MemberAttribute_Name (this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
			ISOCode = new MemberAttribute_ISOCode (this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
			Type2 = new MemberAttribute_Type2 (this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
			CustomCode = new MemberAttribute_CustomCode (this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_MeasureUnit_altova_CustomCode]);
		}

		public void SetXsiType ()
		{
			// Writes xsi:type in the XML Schema instance namespace with the unqualified name
			// MeasureUnit.
			Altova.Xml.XmlTreeOperations.SetAttribute (
				Node,
				"xsi:type",
				"http://www.w3.org/2001/XMLSchema-instance",
				new System.Xml.XmlQualifiedName ("MeasureUnit", "")
			);
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (System.Collections.IEnumerator inner) : base (inner) {}
			public override object Current
			{
				// Each read casts the inner item to XmlNode and wraps it in a new MeasureUnit, so
				// repeated reads give distinct wrappers over one node.
				get { return new MeasureUnit ((System.Xml.XmlNode) InnerCurrent); }
			}
		}
	}
}
