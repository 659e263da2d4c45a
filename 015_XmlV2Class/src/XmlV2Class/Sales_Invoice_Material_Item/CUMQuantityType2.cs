using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Sales_Invoice_Material_Item
{
	/// <summary>
	/// Global simple type.
	/// The following schema fragment specifies the expected content contained within this class.
	///
	/// &lt;xs:simpleType name="element_named_CUMQuantity_OfType_ComplexType_within_Root_Element_4654"&gt;
	///   &lt;xs:restriction base="xs:decimal"&gt;&lt;!-- derived from &lt;xs:decimal&gt;--&gt;
	///     &lt;xs:fractionDigits value="2" fixed="true"/&gt;
	///     &lt;xs:totalDigits value="19"/&gt;
	///   &lt;/xs:restriction&gt;
	/// </summary>
	public class CUMQuantityType2 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CUMQuantityType2]);
			}
		}

		#region Constructors and open/save methods
		public CUMQuantityType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion Constructors and open/save methods
	}
	// end of simple type "element_named_CUMQuantity_OfType_ComplexType_within_Root_Element_4654"
} // end of namespace XmlV2Class.Sales_Invoice_Material_Item
