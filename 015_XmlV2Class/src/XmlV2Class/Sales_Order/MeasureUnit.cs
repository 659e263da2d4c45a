/*
 * Wraps one XML element as a MeasureUnit and exposes its four attributes (Name, ISOCode, Type2,
 * CustomCode) through small accessor objects. The constructor builds every accessor at once, and
 * each accessor holds this wrapper as owner plus a member descriptor taken from the shared
 * Sales_Order_TypeInfo binder. Every read and write goes straight to the owner's XmlNode, so
 * nothing is cached. Type2 also maps its text to MeasureType.EnumValues by position in the type's
 * enumeration facets.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;
using Altova.TypeInfo;

namespace XmlV2Class.Sales_Order
{



public class MeasureUnit : Altova.Xml.TypeBase
{
	public MeasureUnit.MemberAttribute_Name Name;

	public MeasureUnit.MemberAttribute_ISOCode ISOCode;

	public MeasureUnit.MemberAttribute_Type2 Type2;

	public MeasureUnit.MemberAttribute_CustomCode CustomCode;

	/// <summary>
	/// Each call builds a new ComplexType wrapper around this type's entry in the binder's Types
	/// table.
	/// </summary>
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get {
			return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_MeasureUnit]);
		}
	}

	public MeasureUnit(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	/// <summary>
	/// The accessors stay null until this runs, which is why the constructor calls it right after
	/// base(init) sets the node.
	/// </summary>
	private void instantiateMembers()
	{
		Name = new MemberAttribute_Name(this, Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
		ISOCode = new MemberAttribute_ISOCode(this, Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
		Type2 = new MemberAttribute_Type2(this, Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
		CustomCode = new MemberAttribute_CustomCode(this, Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_MeasureUnit_altova_CustomCode]);
	}

	public void SetXsiType()
	{
		// Marks the element with xsi:type="MeasureUnit" in the XML Schema instance namespace, with
		// an empty namespace for the type name.
		XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MeasureUnit", ""));
	}

	internal class Enumerator : Altova.Xml.EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base(inner) {}
		/// <summary>
		/// Each read of Current wraps the inner node in a new MeasureUnit, so two reads give
		/// distinct wrappers over the same node.
		/// </summary>
		public override object Current { get { return new MeasureUnit((XmlNode)InnerCurrent); } }
	}

	public class MemberAttribute_Name
	{
		public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public string Value
		{
			get { 
				// Looks up the attribute that info describes on the owner's node and converts it
				// to a string according to info.
				return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
			 }
			set { XmlTreeOperations.SetValue(owner.Node, info, value); }
		}

		public bool Exists() 
		{ 
			// True only when the owner currently has this attribute.
			return owner.GetAttribute(info) != null;
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public Altova.Xml.Meta.Attribute Info
		{
			get { return new Altova.Xml.Meta.Attribute(info); }
		}
	}

	public class MemberAttribute_ISOCode
	{
		public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public string Value
		{
			get { 
				return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
			 }
			set { XmlTreeOperations.SetValue(owner.Node, info, value); }
		}

		public bool Exists() 
		{ 
			return owner.GetAttribute(info) != null;
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public Altova.Xml.Meta.Attribute Info
		{
			get { return new Altova.Xml.Meta.Attribute(info); }
		}
	}

	public class MemberAttribute_Type2
	{
		public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public string Value
		{
			get { 
				return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
			 }
			set { XmlTreeOperations.SetValue(owner.Node, info, value); }
		}

		public bool Exists() 
		{ 
			return owner.GetAttribute(info) != null;
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public Altova.Xml.Meta.Attribute Info
		{
			get { return new Altova.Xml.Meta.Attribute(info); }
		}

		public MeasureType.EnumValues EnumerationValue
		{
			get {
				// Searches the attribute text among the enumeration facets from index 0 over 10
				// entries, which matches eDISTANCE through eCHARTER, and casts the resulting index
				// to the enum.
				return (MeasureType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 10);
			}
			set {
				// Only indices 0 to 9 are accepted. For example, eWEIGHT (1) writes
				// facets[1].stringValue, the schema text for that entry, while Invalid (-1) or any
				// out-of-range cast throws IndexOutOfRangeException.
				if (value >= MeasureType.EnumValues.eDISTANCE && value <= MeasureType.EnumValues.eCHARTER)
					XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
	}

	public class MemberAttribute_CustomCode
	{
		public MemberAttribute_CustomCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public Int32 Value
		{
			get { 
				// Reads the attribute as an Int32 through CastToInt, unlike the other three
				// accessors, which return strings.
				return XmlTreeOperations.CastToInt(XmlTreeOperations.FindAttribute(owner.Node, info), info);
			 }
			set { XmlTreeOperations.SetValue(owner.Node, info, value); }
		}

		public bool Exists() 
		{ 
			return owner.GetAttribute(info) != null;
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public Altova.Xml.Meta.Attribute Info
		{
			get { return new Altova.Xml.Meta.Attribute(info); }
		}
	}



}

} // namespace XmlV2Class.Sales_Order
