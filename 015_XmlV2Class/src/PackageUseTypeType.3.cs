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
	///<summary>Represents the &lt;PackageUseTypeType&gt; element</summary>
	public class PackageUseTypeType : Altova.Xml.TypeBase
	{
		///<summary>StaticInfo returns static type information</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_PackageUseTypeType]); }
		}

		#region Constructors

		///<summary>Wraps a node in a "Type" object</summary>
		public PackageUseTypeType(System.Xml.XmlNode init) : base(init)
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
		///Gets the value of the enumeration with values eREUSABLE, eDISPOSABLE, Invalid.
		///</summary>
		public enum EnumValues
		{
			eREUSABLE,
			eDISPOSABLE,
			Invalid = -1,
		};

		///<summary>
		///Gets or sets the enumeration value of this Type.
		///<seealso cref="Value"/>
		///</summary>
		public PackageUseTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				return (PackageUseTypeType.EnumValues)GetEnumerationIndex(memberInfo, XmlTreeOperations.CastToString(Node, memberInfo), 0, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				if (value >= 0 && value < (PackageUseTypeType.EnumValues)2)
					XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue);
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
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		#endregion

		#region XML Schema type

		///<summary>Sets this element's xsi:type attribute to "PackageUseType"</summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PackageUseType", ""));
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
				get { return new PackageUseTypeType((XmlNode)InnerCurrent); }
			}
		}

		#endregion

	}
}
