using Altova;
using Altova.Xml;
using Altova.Xsd;
using Altova.Types;
using System.Collections;
using System.Xml;
using System.Reflection;

namespace XmlV2Class.Sales_Order_Item
{
	/// <summary>
	/// An XML object of type 'SOLMERENCodeType3'.
	/// </summary>
	public class SOLMERENCodeType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns the static (shared) object that contains the meta information for type 'SOLMERENCodeType3'. Read-only.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_SOLMERENCodeType3]); }
		}
		/// <summary>
		/// For internal use.
		/// </summary>
		public SOLMERENCodeType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Gets or sets the simple content value.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_SOLMERENCodeType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_SOLMERENCodeType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, member, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner)
			{
			}
			public override object Current 
			{
      			get { return new SOLMERENCodeType3((System.Xml.XmlNode) this.InnerCurrent); }
			}
		}
	}

} // namespace XmlV2Class.Sales_Order_Item
