/*
 * Wraps an XmlNode whose content is handled as a decimal, with the node and a binder member
 * descriptor handed to XmlTreeOperations on every access. The nested enumerator maps each node of
 * an inner sequence to a new wrapper of this class.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Sales_Invoice_Service_Item
{
	public class ToleranceType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Nothing is cached; every call wraps the binder's type entry in a new
				// ComplexType.
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_ToleranceType]);
			}
		}
		#region Constructors
		public ToleranceType(XmlNode init) : base(init) { instantiateMembers(); }
		#endregion // Constructors
		
		void instantiateMembers()
		{
		}
		
		public decimal Value
		{
			get {
				// Both accessors share one member constant; the getter converts through
				// CastToDecimal while the setter passes the decimal straight to SetValue.
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
				return XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal new class Enumerator : Altova.Xml.EnumeratorBase
		{
			#region Constructors
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			#endregion // Constructors
			
			public override object Current
			{
				get
				{
					// Each read of Current yields a separate wrapper; the cast throws
					// InvalidCastException if the item is not an XmlNode.
					return new ToleranceType((XmlNode) InnerCurrent);
				}
			}
		}
	}
}
