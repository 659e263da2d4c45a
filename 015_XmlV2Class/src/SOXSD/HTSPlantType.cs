/*
 * Reads and writes the content of a wrapped XmlNode as a string through Value, using the member
 * entry fetched from the binder on each access. The nested Enumerator adapts an inner IEnumerator
 * so each current node comes out as a new HTSPlantType.
 */
namespace XmlV2Class.Sales_Order
{
	public class HTSPlantType : Altova.Xml.TypeBase
	{
		#region StaticInfo read-only property
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_HTSPlantType]);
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
					return new HTSPlantType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>
		/// Construction hands the node to the base class and then calls instantiateMembers, which
		/// has nothing to set up.
		/// </summary>
		public HTSPlantType(System.Xml.XmlNode init) : base(init) {
					
			instantiateMembers();
					
		}
		
		private void instantiateMembers()
		{
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo _Member = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, _Member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo _Member = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, _Member, value);
			}
		}
	} // HTSPlantType

} // namespace XmlV2Class.Sales_Order
