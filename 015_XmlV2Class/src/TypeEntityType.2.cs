/*
 * Gives typed access to an XML node whose string content is one of eight listed values. Both
 * properties share one member entry from the static binder. EnumerationValue maps enum members to
 * facet strings by position with no offset, so enum 3 pairs with facet 3. Value reads or writes
 * the raw text. SetXsiType marks the node's schema type, and the nested Enumerator wraps each
 * inner item.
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


	public class TypeEntityType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// A new ComplexType is created from the binder's type entry on each read.
		/// </summary>
		public  static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_TypeEntityType]);
			}
		}
		
		
		public TypeEntityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		private void instantiateMembers()
		{
		}
		
		
        /// <summary>
        /// Members 0 to 7 are facet positions. Invalid is the only negative member, and the setter
        /// refuses it.
        /// </summary>
        public enum EnumValues
        {
            eCUSTOMS_BROKER = 0,
            eWAREHOUSE = 1,
            eSUPPLIER = 2,
            eCUSTOMER = 3,
            eCOMPANY = 4,
            eINSURANCE = 5,
            eCARRIER = 6,
            eSUPPLIER_CARRIER = 7,
            Invalid = -1 
        };
		/// <summary>
		/// The setter writes facets[(int)value].stringValue, so eCOMPANY (4) writes facet 4 and
		/// eSUPPLIER_CARRIER (7) writes facet 7, the last one reachable.
		/// </summary>
		public EnumValues EnumerationValue 
		{
			get
			{
		        Altova.TypeInfo.MemberInfo thisMember = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// Passes 0 and 8, the same zero offset and bound of 8 that the setter applies to
				// facet positions.
				return (EnumValues)GetEnumerationIndex(thisMember, Altova.Xml.XmlTreeOperations.CastToString(Node, thisMember), 0, 8);
			}
			set
			{
		        Altova.TypeInfo.MemberInfo thisMember = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// Only 0 to 7 pass. Invalid (-1) or (EnumValues)8 throws IndexOutOfRangeException
				// before anything is written.
				if ((int)value >= 0 && (int)value < 8)
                    Altova.Xml.XmlTreeOperations.SetValue(Node, thisMember, thisMember.DataType.facets[(int)value].stringValue);
                else
                   throw new System.IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// Writes any string straight through SetValue, bypassing the facet lookup that
		/// EnumerationValue performs.
		/// </summary>
		public string Value 
		{
			get
			{
		        Altova.TypeInfo.MemberInfo thisMember = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, thisMember);
			}
			set
			{
		        Altova.TypeInfo.MemberInfo thisMember = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
                Altova.Xml.XmlTreeOperations.SetValue(Node, thisMember, value);
			}
		}
		
		
		/// <summary>
		/// Sets an xsi:type attribute in the XML Schema instance namespace to the unqualified name
		/// TypeEntity.
		/// </summary>
		public void SetXsiType()
		{
            Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TypeEntity", ""));
		}
		
		/// <summary>
		/// Current casts each inner item to XmlNode and returns a new TypeEntityType on every read.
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
                    return new TypeEntityType((XmlNode)InnerCurrent);
				}
			}
		}
	}
}
