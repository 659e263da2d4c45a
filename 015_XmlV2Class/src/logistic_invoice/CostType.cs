/*
 * Wraps an XML node that holds an enumerated simple value, and exposes its schema descriptor and
 * allowed values.
 */
using Altova.Types;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace XmlV2Class.Logistic_Invoice_Item
{
	/// <summary>
	/// Altova type CostType
	/// </summary>
	public class CostType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_CostType]); }
		}

		public CostType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Implicit numbering gives ePER the value 0 and eFLAT the value 1. Invalid is pinned to
		/// -1, so it can never match a real value.
		/// </summary>
		public enum EnumValues
		{
			ePER,
			eFLAT,
			Invalid = -1
		}

	} // end of CostType
} // end of XmlV2Class.Logistic_Invoice_Item
