/*
 * Wraps an XML node whose text is one of seven enumerated values. EnumerationValue maps that text
 * to an EnumValues position, and Value reads or writes the raw string. Both look up the same
 * binder member entry, so they see the same text.
 */
using System;
using Altova.Xml;

namespace XmlV2Class.PartUnitMeasureConversion
{
	public class MethodOfValuationType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a new ComplexType over this type's binder entry on each read.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_MethodOfValuationType]);
			}
		}
		public MethodOfValuationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		#region Alternative Accessors

		/// <summary>
		/// Positions 0 to 6 must follow the order of the data type's facets, because the setter
		/// indexes the facets with these numbers.
		/// </summary>
		public enum EnumValues
		{
			eTVS,
			eCV,
			eTV,
			eTVI,
			eUPVS,
			eRV,
			eLR,
			Invalid = -1,
		}

		#region Get/Set for EnumerationValue
		public MethodOfValuationType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				// The helper's int result is cast directly to EnumValues, so a result of -1
				// becomes Invalid.
				return (MethodOfValuationType.EnumValues)GetEnumerationIndex( mi, XmlTreeOperations.CastToString( Node, mi ), 0, 7 );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				// For example, eCV is 1, so facets[1].stringValue is written. Invalid, or any cast
				// number of 7 or more, throws instead of writing.
				if (value >= 0 && (int)value < 7) XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else throw new IndexOutOfRangeException();
			}
		}
		#endregion //Get/Set for EnumerationValue

		#region Get/Set for Value
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				return XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion //Get/Set for Value

		public void SetXsiType()
		{
			// Sets xsi:type on the node to the unqualified name MethodOfValuation.
			XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MethodOfValuation", "") );
		}

		internal class Enumerator : EnumeratorBase, System.Collections.IEnumerator
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override Object Current 
			{
				get
				{
					// Each read of Current builds a new wrapper over the inner item, and the cast
					// throws if that item is not an XmlNode.
					return new MethodOfValuationType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		#endregion // Alternative Accessors

	}

} // namespace XmlV2Class.PartUnitMeasureConversion
