using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Sales_Invoice_Material_Item
{
	/// <summary>
	/// Element type for "UnitPrice".
	/// The following schema fragment specifies the expected content contained within this class.
	///
	/// &lt;xs:element name="UnitPrice" type="element_named_UnitPrice_OfType_ComplexType_within_Root_Element_4654" maxOccurs="unbounded"&gt;
	///   &lt;xs:annotation&gt;
	///     &lt;xs:documentation&gt;Unit price
	/// </summary>
	public class UnitPriceType5 : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_UnitPriceType5]);
			}
		}

		#region Constructors and open/save methods
		public UnitPriceType5(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion Constructors and open/save methods

		#region Element accessor methods

		#region methods for member: _UnitPrice
		/// <summary>
		/// Gets or sets the 'UnitPrice' element.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_UnitPriceType5_altova_unnamed];
				return XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_UnitPriceType5_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion

		#endregion Element accessor methods

		#region Enumerator type
		internal new class Enumerator : EnumeratorBase, System.Collections.IEnumerator
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current { get { return new UnitPriceType5((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion Enumerator type
	}
	// end of root element "UnitPrice"
} // end of namespace XmlV2Class.Sales_Invoice_Material_Item
