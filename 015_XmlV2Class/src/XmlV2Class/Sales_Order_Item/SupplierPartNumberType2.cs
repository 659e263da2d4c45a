using Altova;
using Altova.Xml;
using Altova.Xsd;
using Altova.Types;
using System.Xml;

namespace XmlV2Class.Sales_Order_Item
{
	/// <summary>
	/// An XML object of type 'SupplierPartNumberType2'.
	/// </summary>
	public class SupplierPartNumberType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns the static (shared) object that contains the meta information for type 'SupplierPartNumberType2'. Read-only.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_SupplierPartNumberType2]); }
		}
		/// <summary>
		/// For internal use.
		/// </summary>
		public SupplierPartNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

} // namespace XmlV2Class.Sales_Order_Item
