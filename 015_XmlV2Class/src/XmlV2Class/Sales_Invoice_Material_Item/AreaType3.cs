using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Sales_Invoice_Material_Item
{
	/// <summary>
	/// Element type for "Area".
	/// The following schema fragment specifies the expected content contained within this class.
	///
	/// &lt;xs:element name="Area" type="region_type" maxOccurs="unbounded"&gt;
	///   &lt;xs:annotation&gt;
	///     &lt;xs:documentation&gt;Area
	/// </summary>
	public class AreaType3 : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_AreaType3]);
			}
		}

		#region Constructors and open/save methods
		public AreaType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion Constructors and open/save methods

		#region Element accessor methods

		#region methods for member: _Area
		/// <summary>
		/// Gets or sets the 'Area' element.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_AreaType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_AreaType3_altova_unnamed];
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

			public override object Current { get { return new AreaType3((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion Enumerator type
	}
	// end of root element "Area"
} // end of namespace XmlV2Class.Sales_Invoice_Material_Item
