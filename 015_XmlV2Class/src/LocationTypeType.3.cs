using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;
using Altova.Xml;
using Altova.Types;
using Altova.Xml.XPath;
using Altova.Xml.Xsl;

namespace XmlV2Class.Purchase_Invoice
{
	///<summary>Represents the &lt;LocationTypeType&gt; element</summary>
	public class LocationTypeType : Altova.Xml.TypeBase
	{
		///<summary>StaticInfo returns static type information</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_LocationTypeType]); }
		}

		#region Constructors

		///<summary>Wraps a node in a "Type" object</summary>
		public LocationTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		#endregion // Constructors

		private void instantiateMembers()
		{
		}




		#region Methods

		#endregion // Methods

		#region Text value maps to Particle in an Element or Attribute

		///<summary>
		///Gets the value of the enumeration with values eFOR, eCOM, eWDC, eCBW, eMIX, eTCL, eCLI, eSUP, eCUS, Invalid.
		///</summary>
		public enum EnumValues
		{
			eFOR,
			eCOM,
			eWDC,
			eCBW,
			eMIX,
			eTCL,
			eCLI,
			eSUP,
			eCUS,
			Invalid = -1,
		};

		///<summary>
		///Gets or sets the enumeration value of this Type.
		///<seealso cref="Value"/>
		///</summary>
		public LocationTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				return (LocationTypeType.EnumValues)GetEnumerationIndex(memberInfo, XmlTreeOperations.CastToString(Node, memberInfo), 1, 9);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				if (value >= 0 && value < (LocationTypeType.EnumValues)9)
					XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)value + 1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		///<summary>
		///Gets or sets the string value of this Type.
		///<seealso cref="EnumerationValue"/>
		///</summary>
		public string Value {
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		#endregion

		#region XML Schema type

		///<summary>Sets this element's xsi:type attribute to "LocationType"</summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LocationType", ""));
		}

		#endregion

		#region Enumerator

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get { return new LocationTypeType((XmlNode)InnerCurrent); }
			}
		}

		#endregion

	}
}
