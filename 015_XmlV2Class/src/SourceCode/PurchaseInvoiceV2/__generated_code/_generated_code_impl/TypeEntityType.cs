/*
 * Wraps an XML node whose text must be one of eight fixed values, and lets callers read or write
 * it as a raw string or as an enum. Both views fetch the same member info from the shared binder,
 * so they read and write the same text. The enum is tied to the data type's facet list by
 * position, and SetXsiType adds an explicit type attribute.
 */
namespace XmlV2Class.Purchase_Invoice
{
	using System;
	
	
	public class TypeEntityType : Altova.Xml.TypeBase
	{
		// static member returning a meta-info object about this class
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_TypeEntityType]); }
		}

		public TypeEntityType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		void instantiateMembers()  // instantiate members
		{
		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Each enumerated node gets a new wrapper, so wrappers share the underlying node
			/// rather than any state.
			/// </summary>
			public override object Current { get { return new TypeEntityType((System.Xml.XmlNode)InnerCurrent); } }
		}


		// the content of an element or type can either be a string or a complex type, not both

		/// <summary>
		/// Simple content wrapper methods
		/// </summary>
		
		// direct access methods for simple content

		public enum EnumValues
		{
			eCUSTOMS_BROKER,
			eWAREHOUSE,
			eSUPPLIER,
			eCUSTOMER,
			eCOMPANY,
			eINSURANCE,
			eCARRIER,
			eSUPPLIER_CARRIER,
			Invalid = -1
		};
		
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo info = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// The text is looked up in the facets from 0 up to 8, and the index found is cast
				// straight to the enum, so the enum order must match the facet order.
				return (EnumValues)GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Node, info), 0, 8);
			}
			set
			{
				Altova.TypeInfo.MemberInfo info = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// Only indexes 0 to 7 name a facet, so Invalid or any out-of-range cast throws
				// instead of writing. For example, eCARRIER is 6, so the seventh facet's string is
				// written.
				if ((int)value >= 0 && (int)value < 8)
					Altova.Xml.XmlTreeOperations.SetValue(Node, info, info.DataType.facets[((int)value)].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}


		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo info = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, info);
			}
			set
			{
				Altova.TypeInfo.MemberInfo info = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
			}
		}

		// complexType common methods
		
		public new void SetXsiType()
		{
			// Writes xsi:type as TypeEntity in the empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeEntity", ""));
		}	
	}
}
