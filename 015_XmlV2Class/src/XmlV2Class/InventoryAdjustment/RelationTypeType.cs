/*
 * Wraps an XML node as a string-valued complex type limited to two enumerated values. Value reads
 * and writes the raw string, EnumerationValue maps between that string and EnumValues through the
 * member's facets, SetXsiType marks the node with an xsi:type of RelationType, and Enumerator
 * wraps inner enumeration items.
 */
using Altova;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.InventoryAdjustment
{
	public class RelationTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(
					InventoryAdjustment_TypeInfo.binder.Types[
					InventoryAdjustment_TypeInfo._altova_ti_altova_RelationTypeType]);
			}
		}
		public RelationTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Each name's position is the facet index that EnumerationValue uses, so eCLIENT maps to
		/// facets[0] and eSUPPLIER to facets[1].
		/// </summary>
		public enum EnumValues
		{
			eCLIENT = 0,	// CLIENT
			eSUPPLIER,	// SUPPLIER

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
					InventoryAdjustment_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				// The current string and the range 0 to 2, covering both named values, are passed
				// to GetEnumerationIndex, whose result is cast to EnumValues.
				return (EnumValues)GetEnumerationIndex(
					_mi, XmlTreeOperations.CastToString(Node, _mi),
					0,
					2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo _mi = InventoryAdjustment_TypeInfo.binder.Members[
					InventoryAdjustment_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				// Values outside 0 and 1, including Invalid, throw IndexOutOfRangeException before
				// anything is written.
				if ((int)value >= 0 && (int)value < 2)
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
					InventoryAdjustment_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(						
					Node, _mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo _mi = InventoryAdjustment_TypeInfo.binder.Members[
					InventoryAdjustment_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _mi, value);
			}
		}
		
		public void SetXsiType()
		{
			// Writes the attribute in the XML Schema instance namespace with a type name that has
			// an empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("RelationType", ""));
		}
		/// <summary>
		/// Represents the collection of RelationTypeType and derived elements.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new RelationTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
