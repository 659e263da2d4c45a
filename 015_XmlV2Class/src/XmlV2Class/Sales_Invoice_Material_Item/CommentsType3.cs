using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Sales_Invoice_Material_Item
{
	/// <summary>
	/// Element type for "Comments".
	/// The following schema fragment specifies the expected content contained within this class.
	///
	/// &lt;xs:element name="Comments" type="element_named_Comments_OfType_ComplexType_within_Root_Element_4654" maxOccurs="unbounded"&gt;
	///   &lt;xs:annotation&gt;
	///     &lt;xs:documentation&gt;Comments
	/// </summary>
	public class CommentsType3 : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CommentsType3]);
			}
		}

		#region Constructors and open/save methods
		public CommentsType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion Constructors and open/save methods

		#region Element accessor methods

		#region methods for member: _Comments
		/// <summary>
		/// Gets or sets the 'Comments' element.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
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

			public override object Current { get { return new CommentsType3((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion Enumerator type
	}
	// end of root element "Comments"
} // end of namespace XmlV2Class.Sales_Invoice_Material_Item
