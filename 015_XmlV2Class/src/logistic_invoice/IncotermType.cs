/*
 * Wraps an XML node whose text is one of a fixed set of codes, readable as a raw string (Value) or
 * as EnumValues (EnumerationValue); both use one binder member entry, so writing either changes
 * what the other reads. SetXsiType tags the node with an xsi:type attribute, and Enumerator wraps
 * nodes from an inner sequence.
 */
using System;
using System.Collections;

namespace XmlV2Class.Logistic_Invoice
{
	public class IncotermType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_IncotermType]); }
		}

		public IncotermType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}


		/// <summary>
		/// Members are numbered 0 to 18 in declaration order, and the setter picks facets by that
		/// number, so this order must match the member's facet order; Invalid is -1.
		/// </summary>
		public enum EnumValues : int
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

		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				// Passes the same offset 1 and count 19 that the setter uses, so adding a member
				// means updating both.
				return (EnumValues)GetEnumerationIndex(memberInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo), 1, 19);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				// Accepts 0 to 18 and writes the facet one slot past the enum number, e.g. eFOB
				// (15) writes facets[16]; Invalid or any other out-of-range value throws
				// IndexOutOfRangeException.
				if ((int)value >= 0 && (int)value < 19)
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)value + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo info = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, info);
			}
			set
			{
				Altova.TypeInfo.MemberInfo info = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
			}
		}

		public void SetXsiType() {
			// Sets xsi:type in the XML Schema instance namespace to the unqualified name Incoterm.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Incoterm", ""));
		}

		// Enumerator type for IncotermType
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new IncotermType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}

}
