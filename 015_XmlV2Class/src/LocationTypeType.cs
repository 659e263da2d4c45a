/*
 * Gives typed access to an XML node whose string content is one of nine listed values. Both
 * properties use one member entry from the static binder. EnumerationValue maps enum members to
 * facet strings shifted by one position, so enum 0 pairs with facet 1. Value reads or writes the
 * raw text. SetXsiType marks the node's schema type, and the nested Enumerator wraps each inner
 * item.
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


	public class LocationTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// A new ComplexType is constructed from the binder's type entry on each access.
		/// </summary>
		public  static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_LocationTypeType]);
			}
		}
		
		
		public LocationTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		private void instantiateMembers()
		{
		}
		
		
        /// <summary>
        /// Members 0 to 8 map to facets 1 to 9. Invalid is the only negative member, and the setter
        /// rejects it.
        /// </summary>
        public enum EnumValues
        {
            eFOR = 0,
            eCOM = 1,
            eWDC = 2,
            eCBW = 3,
            eMIX = 4,
            eTCL = 5,
            eCLI = 6,
            eSUP = 7,
            eCUS = 8,
            Invalid = -1 
        };
		/// <summary>
		/// The setter writes facets[(int)value + 1].stringValue, so eFOR (0) writes facet 1 and
		/// eCUS (8) writes facet 9. Facet 0 is never written by this property.
		/// </summary>
		public EnumValues EnumerationValue 
		{
			get
			{
		        Altova.TypeInfo.MemberInfo thisMember = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				// Passes 1 and 9, the same one-position offset and bound of 9 that the setter
				// applies to facet indexes.
				return (EnumValues)GetEnumerationIndex(thisMember, Altova.Xml.XmlTreeOperations.CastToString(Node, thisMember), 1, 9);
			}
			set
			{
		        Altova.TypeInfo.MemberInfo thisMember = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				// Only 0 to 8 are accepted. Invalid (-1) or (EnumValues)9 throws
				// IndexOutOfRangeException before the node is touched.
				if ((int)value >= 0 && (int)value < 9)
                    Altova.Xml.XmlTreeOperations.SetValue(Node, thisMember, thisMember.DataType.facets[(int)value+1].stringValue);
                else
                   throw new System.IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// Writes any string directly through SetValue, skipping the facet mapping that
		/// EnumerationValue applies.
		/// </summary>
		public string Value 
		{
			get
			{
		        Altova.TypeInfo.MemberInfo thisMember = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, thisMember);
			}
			set
			{
		        Altova.TypeInfo.MemberInfo thisMember = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
                Altova.Xml.XmlTreeOperations.SetValue(Node, thisMember, value);
			}
		}
		
		
		/// <summary>
		/// Sets an xsi:type attribute in the XML Schema instance namespace to the unqualified name
		/// LocationType.
		/// </summary>
		public void SetXsiType()
		{
            Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("LocationType", ""));
		}
		
		/// <summary>
		/// Current casts each inner item to XmlNode and returns a new LocationTypeType for it.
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
                    return new LocationTypeType((XmlNode)InnerCurrent);
				}
			}
		}
	}
}
