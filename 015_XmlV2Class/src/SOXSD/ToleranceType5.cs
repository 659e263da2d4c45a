/*
 * Wraps an XmlNode whose content is read and written as a decimal through Value, using
 * CastToDecimal on read and SetValue with the decimal on write. Member metadata comes from the
 * binder on every access, and Enumerator wraps each node of an inner enumeration in a new
 * ToleranceType5.
 */
namespace XmlV2Class.Sales_Order
{
	public class ToleranceType5 : Altova.Xml.TypeBase
	{
		#region StaticInfo read-only property
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ToleranceType5]);
			}
		}
		#endregion
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new ToleranceType5((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
		
		public ToleranceType5(System.Xml.XmlNode init) : base(init) {
					
			instantiateMembers();
					
		}
		
		private void instantiateMembers()
		{
		}
		
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo _Member = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ToleranceType5_altova_unnamed];
				// How non-numeric text is handled is left to CastToDecimal; nothing here catches
				// its failures.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, _Member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo _Member = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ToleranceType5_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, _Member, value);
			}
		}
	} // ToleranceType5

} // namespace XmlV2Class.Sales_Order
