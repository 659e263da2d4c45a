/*
 * Wraps one XML node as a complex type whose string content is limited to six enumeration facets.
 * It exposes that content as raw text through Value and as EnumValues through EnumerationValue.
 * Both resolve the same unnamed member info from Purchase_Invoice_TypeInfo.binder, and the enum
 * ordinal doubles as the facet index. SetXsiType marks the node with an xsi:type attribute.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using Altova.Types;

namespace XmlV2Class.Purchase_Invoice
{
	public class TypeOfMaterialType : Altova.Xml.TypeBase
	{ 
		#region MetaInformation

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_TypeOfMaterialType]);
			}
		}
		#endregion
		
		#region Construction
		
		public TypeOfMaterialType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		#endregion //Construction
		
		#region Instantiation
		
		private void instantiateMembers()
		{
		}
		#endregion //Instantiation
		#region Attribute accessor methods
		#endregion //Attribute accessor methods
		#region Child element accessor methods
		#endregion //Child element accessor methods
		#region Value accessor methods
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// The content string is passed with the index range 0 to 6, covering the six named
				// members, and the returned index is cast directly to EnumValues.
				return (EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 6);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// Only 0 to 5 pass, so eZFHM (3) writes facets[3].stringValue. Invalid, or any
				// integer cast outside the range, throws IndexOutOfRangeException.
				if (value >= 0 && value < (EnumValues)6)
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int) value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion //Value accessor methods
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeOfMaterial", ""));
		}
		#region Enumerator type
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner ) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					return new TypeOfMaterialType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		#endregion //Enumerator type
		/// <summary>
		/// Each member's position must match the order of the facets, because the setter uses the
		/// ordinal as the facet index; Invalid (-1) lies outside that range.
		/// </summary>
		public enum EnumValues
			{
				eFERT, 
				eHALB, 
				eZERS, 
				eZFHM, 
				eZHIB, 
				eZROH, 
				Invalid = -1,
			}
	}
}
