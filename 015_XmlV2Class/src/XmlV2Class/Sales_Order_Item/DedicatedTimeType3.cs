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
	/// An XML object of type 'DedicatedTimeType3'.
	/// </summary>
	public class DedicatedTimeType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns the static (shared) object that contains the meta information for type 'DedicatedTimeType3'. Read-only.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_DedicatedTimeType3]); }
		}
		/// <summary>
		/// For internal use.
		/// </summary>
		public DedicatedTimeType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Gets or sets the simple content value.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_DedicatedTimeType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_DedicatedTimeType3_altova_unnamed];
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
      			get { return new DedicatedTimeType3((System.Xml.XmlNode) this.InnerCurrent); }
			}
		}
	}

} // namespace XmlV2Class.Sales_Order_Item
