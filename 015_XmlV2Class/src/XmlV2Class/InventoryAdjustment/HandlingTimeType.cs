/*
 * Wraps an XML node as a decimal-valued complex type. Value reads through CastToDecimal and writes
 * a decimal through SetValue using one binder member entry; StaticInfo describes the type, and
 * Enumerator wraps inner enumeration items.
 */
using Altova;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.InventoryAdjustment
{
	public class HandlingTimeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(
					InventoryAdjustment_TypeInfo.binder.Types[
					InventoryAdjustment_TypeInfo._altova_ti_altova_HandlingTimeType]);
			}
		}
		public HandlingTimeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo _mi = InventoryAdjustment_TypeInfo.binder.Members[
					InventoryAdjustment_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(						
					Node, _mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo _mi = InventoryAdjustment_TypeInfo.binder.Members[
					InventoryAdjustment_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _mi, value);
			}
		}
		
		/// <summary>
		/// Represents the collection of HandlingTimeType and derived elements.
		/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get
					{
						// Each read of Current builds a new HandlingTimeType around the inner
						// item, which must be an XmlNode or the cast throws InvalidCastException;
						// repeated reads give distinct wrappers.
						return new HandlingTimeType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
	}
}
