/*
 * Wraps an XML node whose text holds one of two enumerated values. EnumerationValue maps that text
 * to an EnumValues position, and Value reads or writes the raw string. Both resolve the same
 * binder member entry, so a change through one shows through the other.
 */
using System;
using Altova.Xml;

namespace XmlV2Class.PartUnitMeasureConversion
{
	public class RelationTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each read creates a new ComplexType from this type's binder entry.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_RelationTypeType]);
			}
		}
		public RelationTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		#region Alternative Accessors

		/// <summary>
		/// eCLIENT is 0 and eSUPPLIER is 1. These must match the order of the data type's facets,
		/// which the setter indexes with them.
		/// </summary>
		public enum EnumValues
		{
			eCLIENT,
			eSUPPLIER,
			Invalid = -1,
		}

		#region Get/Set for EnumerationValue
		public RelationTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				// The helper's int result is cast directly, so -1 becomes Invalid.
				return (RelationTypeType.EnumValues)GetEnumerationIndex( mi, XmlTreeOperations.CastToString( Node, mi ), 0, 2 );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				// For example, eSUPPLIER is 1, so facets[1].stringValue is written. Invalid, or
				// any cast value of 2 or more, throws instead.
				if (value >= 0 && (int)value < 2) XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else throw new IndexOutOfRangeException();
			}
		}
		#endregion //Get/Set for EnumerationValue

		#region Get/Set for Value
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion //Get/Set for Value

		public void SetXsiType()
		{
			// Marks the node with an xsi:type attribute in the XML Schema instance namespace,
			// naming RelationType with an empty namespace.
			XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("RelationType", "") );
		}

		internal class Enumerator : EnumeratorBase, System.Collections.IEnumerator
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override Object Current 
			{
				get
				{
					return new RelationTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		#endregion // Alternative Accessors

	}

} // namespace XmlV2Class.PartUnitMeasureConversion
