/*
 * Wraps an XML node as a string-valued complex type limited to enumerated values. Value handles
 * the raw string, while EnumerationValue maps between that string and EnumValues through the
 * member's facets, both on one binder member entry. SetXsiType marks the node with an xsi:type of
 * MethodOfValuation, and Enumerator wraps inner enumeration items.
 */
using Altova;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.InventoryAdjustment
{
	public class MethodOfValuationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(
					InventoryAdjustment_TypeInfo.binder.Types[
					InventoryAdjustment_TypeInfo._altova_ti_altova_MethodOfValuationType]);
			}
		}
		public MethodOfValuationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Each name's position is its facet index, not the number in its name: e3 is 0 and e0 is
		/// 1, so this order must match the member's facets.
		/// </summary>
		public enum EnumValues
		{
			e3 = 0,	// 3
			e0,	// 0
			e1,	// 1
			e2,	// 2
			e4,	// 4
			e5,	// 5
			e6,	// 6
			eTVS,
			eCV,	// CV
			eTV,	// TV
			eTVI,
			eUPVS,
			eRV,	// RV
			eLR,	// LR

			Invalid = -1
		}
		
		/// <summary>
		///  Returns an enumeration value indicating whether the element is set to one of the xs:enumeration values 
		/// referred to therein.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo _mi = InventoryAdjustment_TypeInfo.binder.Members[
					InventoryAdjustment_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				// The current string and the range 0 to 14, which spans all fourteen named values,
				// go to GetEnumerationIndex, whose result is cast to EnumValues.
				return (EnumValues)GetEnumerationIndex(
					_mi, XmlTreeOperations.CastToString(Node, _mi),
					0,
					14);
			}
			set
			{
				Altova.TypeInfo.MemberInfo _mi = InventoryAdjustment_TypeInfo.binder.Members[
					InventoryAdjustment_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				// Only indices 0 to 13 are written, as the text of the facet at that index; eCV is
				// 8 and writes facets[8].stringValue, while Invalid or anything from 14 up throws
				// IndexOutOfRangeException.
				if ((int)value >= 0 && (int)value < 14)
					Altova.Xml.XmlTreeOperations.SetValue(Node, _mi, _mi.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo _mi = InventoryAdjustment_TypeInfo.binder.Members[
					InventoryAdjustment_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(						
					Node, _mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo _mi = InventoryAdjustment_TypeInfo.binder.Members[
					InventoryAdjustment_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _mi, value);
			}
		}
		
		public void SetXsiType()
		{
			// The attribute goes in the XML Schema instance namespace with an unqualified type
			// name.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MethodOfValuation", ""));
		}
		/// <summary>
		/// Represents the collection of MethodOfValuationType and derived elements.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new MethodOfValuationType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
