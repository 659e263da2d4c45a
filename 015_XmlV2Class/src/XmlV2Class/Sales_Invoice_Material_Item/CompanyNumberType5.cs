using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Sales_Invoice_Material_Item
{
	/// <summary>
	/// Element type for "CompanyNumber".
	/// The following schema fragment specifies the expected content contained within this class.
	///
	/// &lt;xs:element name="CompanyNumber" type="element_named_CompanyNumber_OfType_ComplexType_within_Root_Element_4654" maxOccurs="unbounded"&gt;
	///   &lt;xs:annotation&gt;
	///     &lt;xs:documentation&gt;Company number
	/// </summary>
	public class CompanyNumberType5 : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CompanyNumberType5]);
			}
		}

		#region Constructors and open/save methods
		public CompanyNumberType5(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion Constructors and open/save methods

		#region Element accessor methods

		#region methods for member: _CompanyNumber
		/// <summary>
		/// Gets or sets the 'CompanyNumber' element.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyNumberType5_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyNumberType5_altova_unnamed];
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

			public override object Current { get { return new CompanyNumberType5((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion Enumerator type
	}
	// end of root element "CompanyNumber"
} // end of namespace XmlV2Class.Sales_Invoice_Material_Item
