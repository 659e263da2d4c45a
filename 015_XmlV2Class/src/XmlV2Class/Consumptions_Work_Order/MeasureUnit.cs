using System;
using Altova.Xml;

namespace XmlV2Class.Consumptions_Work_Order
{
	#region XML Schema type wrapper class MeasureUnit

	/// <summary>
	/// This class is used to represent the type "MeasureUnit".
	/// </summary>
	///
	public class MeasureUnit : Altova.Xml.TypeBase
	{
		#region Static structure information for the XML Object Model

		/// <summary>
		/// Contains introspection information for this XML Object Model.
		/// </summary>
		///
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_MeasureUnit]);
			}
		}

		#endregion Static structure information for the XML Object Model

		#region Constructor

		/// <summary>
		/// Constructor that initializes the underlying XmlNode object.
		/// </summary>
		/// <param name="init">The value to initialize the underlying XmlNode.</param>
		///
		public MeasureUnit(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Initializes members of this class.
		/// </summary>
		///
		private void instantiateMembers()
		{
			Name = new MeasureUnit.MemberAttribute_Name(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
			ISOCode = new MeasureUnit.MemberAttribute_ISOCode(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
			Type2 = new MeasureUnit.MemberAttribute_Type2(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
			CustomCode = new MeasureUnit.MemberAttribute_CustomCode(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_MeasureUnit_altova_CustomCode]);
		}

		#endregion Constructor

		#region XML Schema type local member variables

		public MeasureUnit.MemberAttribute_Name Name;
		public MeasureUnit.MemberAttribute_ISOCode ISOCode;
		public MeasureUnit.MemberAttribute_Type2 Type2;
		public MeasureUnit.MemberAttribute_CustomCode CustomCode;

		#endregion XML Schema type local member variables

		#region Altova XML type helper functions

		/// <summary>
		/// Sets the "xsi:type" attribute of the underlying node to "MeasureUnit".
		/// </summary>
		///
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MeasureUnit", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					return new MeasureUnit((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
		#endregion Altova XML type helper functions

		#region Attribute "Name"

		/// <summary>
		/// Represents the XML Schema attribute "Name".
		/// </summary>
		///
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// Initializes this class using owner class and member information.
			/// </summary>
			/// <param name="owner">The class owning this attribute.</param>
			/// <param name="info">The schema description of this attribute/member.</param>
			///
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets the string representation of the attribute value.
			/// Throws XmlException if the value cannot be fetched or is invalid.
			/// </summary>
			/// <value>The string representation of the attribute value.</value>
			///
			public string Value
			{
				get {
					System.Xml.XmlNode attr = XmlTreeOperations.FindAttribute(owner.Node, info);
					return XmlTreeOperations.CastToString(attr, info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Determines whether this attribute exists in the XML document.
			/// </summary>
			/// <value><b>true</b> if this attribute exists in the XML document; <b>false</b> otherwise.</value>
			/// <returns><b>true</b> if this attribute exists in the XML document; <b>false</b> otherwise.</returns>
			///
			public bool Exists() { return owner.GetAttribute(info) != null; }

			/// <summary>
			/// Removes this member from its owning element.
			/// </summary>
			///
			public void Remove() { owner.RemoveAttribute(info); }

			/// <summary>
			/// Gets the Altova.Xml.Meta.Attribute information for this attribute.
			/// </summary>
			/// <value>The Altova.Xml.Meta.Attribute information for this attribute.</value>
			///
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		#endregion Attribute "Name"

		#region Attribute "ISOCode"

		/// <summary>
		/// Represents the XML Schema attribute "ISOCode".
		/// </summary>
		///
		public class MemberAttribute_ISOCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// Initializes this class using owner class and member information.
			/// </summary>
			/// <param name="owner">The class owning this attribute.</param>
			/// <param name="info">The schema description of this attribute/member.</param>
			///
			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets the string representation of the attribute value.
			/// Throws XmlException if the value cannot be fetched or is invalid.
			/// </summary>
			/// <value>The string representation of the attribute value.</value>
			///
			public string Value
			{
				get {
					System.Xml.XmlNode attr = XmlTreeOperations.FindAttribute(owner.Node, info);
					return XmlTreeOperations.CastToString(attr, info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Determines whether this attribute exists in the XML document.
			/// </summary>
			/// <value><b>true</b> if this attribute exists in the XML document; <b>false</b> otherwise.</value>
			/// <returns><b>true</b> if this attribute exists in the XML document; <b>false</b> otherwise.</returns>
			///
			public bool Exists() { return owner.GetAttribute(info) != null; }

			/// <summary>
			/// Removes this member from its owning element.
			/// </summary>
			///
			public void Remove() { owner.RemoveAttribute(info); }

			/// <summary>
			/// Gets the Altova.Xml.Meta.Attribute information for this attribute.
			/// </summary>
			/// <value>The Altova.Xml.Meta.Attribute information for this attribute.</value>
			///
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		#endregion Attribute "ISOCode"

		#region Attribute "Type2"

		/// <summary>
		/// Represents the XML Schema attribute "Type2".
		/// </summary>
		///
		public class MemberAttribute_Type2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// Initializes this class using owner class and member information.
			/// </summary>
			/// <param name="owner">The class owning this attribute.</param>
			/// <param name="info">The schema description of this attribute/member.</param>
			///
			public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets the string representation of the attribute value.
			/// Throws XmlException if the value cannot be fetched or is invalid.
			/// </summary>
			/// <value>The string representation of the attribute value.</value>
			///
			public string Value
			{
				get {
					System.Xml.XmlNode attr = XmlTreeOperations.FindAttribute(owner.Node, info);
					return XmlTreeOperations.CastToString(attr, info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Determines whether this attribute exists in the XML document.
			/// </summary>
			/// <value><b>true</b> if this attribute exists in the XML document; <b>false</b> otherwise.</value>
			/// <returns><b>true</b> if this attribute exists in the XML document; <b>false</b> otherwise.</returns>
			///
			public bool Exists() { return owner.GetAttribute(info) != null; }

			/// <summary>
			/// Removes this member from its owning element.
			/// </summary>
			///
			public void Remove() { owner.RemoveAttribute(info); }

			/// <summary>
			/// Gets the Altova.Xml.Meta.Attribute information for this attribute.
			/// </summary>
			/// <value>The Altova.Xml.Meta.Attribute information for this attribute.</value>
			///
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }

			/// <summary>
			/// Gets or sets the value of the attribute using an enumeration.
			/// </summary>
			/// <value>The value of the attribute using an enumeration.</value>
			/// <returns>The value of the attribute using an enumeration.</returns>
			///
			public XmlV2Class.Consumptions_Work_Order.MeasureType.EnumValues EnumerationValue
			{
				get {
					return (XmlV2Class.Consumptions_Work_Order.MeasureType.EnumValues)TypeBase.GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 10);
				}
				set {
					if ((int) value >= 0 && (int) value < 10) XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value].stringValue); else throw new System.IndexOutOfRangeException();
				}
			}
		}

		#endregion Attribute "Type2"

		#region Attribute "CustomCode"

		/// <summary>
		/// Represents the XML Schema attribute "CustomCode".
		/// </summary>
		///
		public class MemberAttribute_CustomCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// <summary>
			/// Initializes this class using owner class and member information.
			/// </summary>
			/// <param name="owner">The class owning this attribute.</param>
			/// <param name="info">The schema description of this attribute/member.</param>
			///
			public MemberAttribute_CustomCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets the integer representation of the attribute value.
			/// Throws XmlException if the value cannot be fetched or is invalid.
			/// </summary>
			/// <value>The integer representation of the attribute value.</value>
			///
			public int Value
			{
				get {
					System.Xml.XmlNode attr = XmlTreeOperations.FindAttribute(owner.Node, info);
					return XmlTreeOperations.CastToInt(attr, info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Determines whether this attribute exists in the XML document.
			/// </summary>
			/// <value><b>true</b> if this attribute exists in the XML document; <b>false</b> otherwise.</value>
			/// <returns><b>true</b> if this attribute exists in the XML document; <b>false</b> otherwise.</returns>
			///
			public bool Exists() { return owner.GetAttribute(info) != null; }

			/// <summary>
			/// Removes this member from its owning element.
			/// </summary>
			///
			public void Remove() { owner.RemoveAttribute(info); }

			/// <summary>
			/// Gets the Altova.Xml.Meta.Attribute information for this attribute.
			/// </summary>
			/// <value>The Altova.Xml.Meta.Attribute information for this attribute.</value>
			///
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		#endregion Attribute "CustomCode"
	} // end of MeasureUnit class

	#endregion XML Schema type wrapper class MeasureUnit
} // end of XmlV2Class.Consumptions_Work_Order namespace
