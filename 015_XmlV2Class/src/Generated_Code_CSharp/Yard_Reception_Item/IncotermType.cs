/*
 * Wraps an XmlNode as a complex schema type whose string content is restricted to a fixed list of
 * codes held in the member's facets. EnumerationValue maps between those facet strings and
 * EnumValues, while Value reads and writes the raw string through the same member entry.
 * SetXsiType marks the node with an explicit xsi:type, and the nested Enumerator wraps each item
 * of an underlying sequence in a new IncotermType.
 */
using System;
using Altova.Types;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using Altova.Xml;
using Altova.TypeInfo;

namespace XmlV2Class.Yard_Reception_Item
{
	public class IncotermType : Altova.Xml.TypeBase
	{		
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Altova.TypeInfo.Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Types[Altova.TypeInfo.Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_ti_altova_IncotermType]);
			}
		}

		public IncotermType(System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}

	
		#region   Base and derived types support for this type
		
		#endregion
		#region EnumerationValue
		/// <summary>
		/// Declaration order fixes the facet index because the setter writes facets[ordinal + 1].
		/// eCFR (0) maps to facets[1] and ePPD (18) maps to facets[19]. Invalid (-1) falls outside
		/// that span.
		/// </summary>
		public enum EnumValues {
			eCFR,
			eCIF,
			eCIP,
			eCOL,
			eCPT,
			eDAF,
			eDAP,
			eDAT,
			eDDP,
			eDDU,
			eDEQ,
			eDES,
			eEXW,
			eFAS,
			eFCA,
			eFOB,
			eN_A,
			ePPA,
			ePPD,
			Invalid = -1
		};
		public EnumValues EnumerationValue
		{
			get {
			    MemberInfo memberInfo = Altova.TypeInfo.Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Members[Altova.TypeInfo.Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
			    // Passes facet bounds 1 and 19, which is the same span the setter indexes for the
			    // 19 real members.
			    return (EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(memberInfo,
			                                   Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo),
			                                   1, 19);
			}
			set {
			    MemberInfo memberInfo = Altova.TypeInfo.Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Members[Altova.TypeInfo.Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
			    // Only eCFR through ePPD are accepted. Assigning Invalid (-1), or any cast integer
			    // outside 0..18, throws IndexOutOfRangeException before Node is touched. For
			    // example, eDAP is 6, so facets[7].stringValue is written.
			    if (value >= EnumValues.eCFR && value <= EnumValues.ePPD)
			        Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)value  + 1].stringValue);
			    else throw new IndexOutOfRangeException();
			}
		}
		#endregion
		#region Value
		public string Value
		{
			get {
			    MemberInfo memberInfo = Altova.TypeInfo.Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Members[Altova.TypeInfo.Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
			    return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set {
			    MemberInfo memberInfo = Altova.TypeInfo.Yard_Reception_Item.Yard_Reception_Item_TypeInfo.binder.Members[Altova.TypeInfo.Yard_Reception_Item.Yard_Reception_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
			    // Writes the string as given, with no check against the EnumValues list, unlike
			    // the EnumerationValue setter.
			    Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		#endregion
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) {}
			public override object Current
			{
				get {
					// The item must be an XmlNode or the cast throws InvalidCastException, and
					// each read creates a new wrapper.
					return new IncotermType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
		public void SetXsiType()
		{
			// Adds an xsi:type attribute in the schema-instance namespace, set to the unqualified
			// name Incoterm.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Incoterm", ""));
		}
	}
}
