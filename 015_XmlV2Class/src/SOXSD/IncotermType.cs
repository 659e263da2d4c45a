/*
 * Wraps an XmlNode whose content is offered both as raw text through Value and as an EnumValues
 * member through EnumerationValue. Enum positions serve as indexes into the facets of the member's
 * data type, so EnumerationValue maps text to an index on read and an index to facet text on
 * write. SetXsiType adds an xsi:type attribute, and Enumerator wraps each node of an inner
 * enumeration.
 */
using System;

namespace XmlV2Class.Sales_Order
{
	public class IncotermType : Altova.Xml.TypeBase
	{
		#region StaticInfo read-only property
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_IncotermType]);
			}
		}
		#endregion
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new IncotermType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>
		/// Order must match the facets: eCFR is 0 and uses facets[0], and ePPD is 18, the last of
		/// the 19.
		/// </summary>
		public enum EnumValues
		{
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
			
			Invalid = -1,
		}
		
		public IncotermType(System.Xml.XmlNode init) : base(init) {
					
			instantiateMembers();
					
		}
		
		private void instantiateMembers()
		{
		}
		
		public IncotermType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo _Member = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				// Casts the index GetEnumerationIndex returns for the node's text, with 0 and 19
				// as its bounds; a result of -1 comes out as Invalid.
				return (IncotermType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(_Member, Altova.Xml.XmlTreeOperations.CastToString (this.Node, _Member), 0, 19);
			}
			set
			{
				Altova.TypeInfo.MemberInfo _Member = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				// Only 0 to 18 pass, so Invalid or any larger cast value throws
				// IndexOutOfRangeException before facets is indexed.
				if (value >= 0 && value < (IncotermType.EnumValues) 19)
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, _Member, _Member.DataType.facets[(int) value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo _Member = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, _Member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo _Member = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, _Member, value);
			}
		}
		
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Incoterm", ""));
		}
		
		
	} // IncotermType

} // namespace XmlV2Class.Sales_Order
