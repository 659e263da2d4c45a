/*
 * Presents an XML node as a typed object whose value can be used as a free string or as one of two
 * enumerated choices. Value and EnumerationValue read and write the same unnamed member from
 * Quotation_TypeInfo.binder, and the enum side maps each named value to its position in that
 * member's facet list. SetXsiType marks the node with an xsi:type of OrderClassification, and
 * Enumerator rewraps nodes from an inner enumerator.
 */
namespace XmlV2Class.Quotation
{
	#region Forward declarations

	#endregion


	// A class representing complex type OrderClassificationType
	public class OrderClassificationType : Altova.Xml.TypeBase
	{
		#region StaticInfo
		
		/// <summary>
		/// Provides access to the static ComplexType object of this type (metadata).
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_OrderClassificationType]);
			}
		}
		#endregion

		#region Constructors

		public OrderClassificationType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		// Member instantiation 
		private void instantiateMembers()
		{
		}
		
		/// <summary>
		/// The numbers 0 and 1 serve as indexes into the facet list in the setter, so renumbering
		/// or reordering these members changes which string gets written.
		/// </summary>
		public enum EnumValues
		{
			eM = 0,
			eS = 1,
			Invalid = -1
		}
		/// <summary>
		/// Gets or sets the value as EnumValues.
		/// </summary>
		public OrderClassificationType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi =	Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				return (OrderClassificationType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 2); 
			}
			set
			{ 
				Altova.TypeInfo.MemberInfo mi =	Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				// Only 0 and 1 pass: eS gives 1 and writes facets[1].stringValue, while Invalid
				// (-1) or any other cast integer throws IndexOutOfRangeException before SetValue
				// runs, leaving the node as it was.
				if ((int)value >= 0 && (int)value < 2)
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		public string Value
		{
			get
			{ 
				Altova.TypeInfo.MemberInfo mi =	Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{ 
				Altova.TypeInfo.MemberInfo mi =	Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value); 
			}
		}

		public void SetXsiType()
		{
			// The type name carries an empty namespace, while the attribute itself is placed in
			// the XML Schema instance namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OrderClassification", ""));
		}

		#region Collection class declaration and indexer

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// Each read of Current creates a new OrderClassificationType around the inner
					// item cast to XmlNode.
					return new OrderClassificationType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		#endregion
	}
}
