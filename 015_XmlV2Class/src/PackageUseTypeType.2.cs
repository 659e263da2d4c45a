/*
 * Gives typed access to an XML node whose string content is one of two listed values. One member
 * entry from the static binder backs both properties. EnumerationValue converts between the enum
 * and the facet strings of that member's data type at matching positions. Value handles the raw
 * text. SetXsiType marks the node's schema type, and the nested Enumerator wraps each inner item.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using Altova;
using Altova.Types;
using Altova.Xml;
using Altova.Xml.XSLT;
using Altova.XQuery;

namespace XmlV2Class.MaterialStructureActual
{


	public class PackageUseTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each read builds a new ComplexType from the binder's type entry.
		/// </summary>
		public  static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_PackageUseTypeType]);
			}
		}
		
		
		public PackageUseTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		private void instantiateMembers()
		{
		}
		
		
        /// <summary>
        /// eREUSABLE and eDISPOSABLE are facet positions 0 and 1. Invalid (-1) is rejected by the
        /// setter.
        /// </summary>
        public enum EnumValues
        {
            eREUSABLE = 0,
            eDISPOSABLE = 1,
            Invalid = -1 
        };
		/// <summary>
		/// The setter writes facets[(int)value].stringValue, so eDISPOSABLE (1) stores the string
		/// at facet 1.
		/// </summary>
		public EnumValues EnumerationValue 
		{
			get
			{
		        Altova.TypeInfo.MemberInfo thisMember = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// Passes the node's text along with 0 and 2, the same zero offset and bound of 2
				// that the setter uses.
				return (EnumValues)GetEnumerationIndex(thisMember, Altova.Xml.XmlTreeOperations.CastToString(Node, thisMember), 0, 2);
			}
			set
			{
		        Altova.TypeInfo.MemberInfo thisMember = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// Accepts only 0 and 1. Invalid or (EnumValues)2 throws IndexOutOfRangeException
				// and leaves the node unchanged.
				if ((int)value >= 0 && (int)value < 2)
                    Altova.Xml.XmlTreeOperations.SetValue(Node, thisMember, thisMember.DataType.facets[(int)value].stringValue);
                else
                   throw new System.IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// Any string is written through SetValue as is, bypassing the facet lookup used by
		/// EnumerationValue.
		/// </summary>
		public string Value 
		{
			get
			{
		        Altova.TypeInfo.MemberInfo thisMember = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, thisMember);
			}
			set
			{
		        Altova.TypeInfo.MemberInfo thisMember = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
                Altova.Xml.XmlTreeOperations.SetValue(Node, thisMember, value);
			}
		}
		
		
		/// <summary>
		/// Sets an xsi:type attribute in the XML Schema instance namespace to the unqualified name
		/// PackageUseType.
		/// </summary>
		public void SetXsiType()
		{
            Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("PackageUseType", ""));
		}
		
		/// <summary>
		/// Current casts each inner item to XmlNode and returns a new PackageUseTypeType on every
		/// read.
		/// </summary>
		internal new class Enumerator : Altova.Xml.EnumeratorBase
		{
            public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current 
			{
				get 
				{
                    return new PackageUseTypeType((XmlNode)InnerCurrent);
				}
			}
		}
	}
}
