/*
 * Wraps an XmlNode as the simple CostType and adds no members; its metadata comes from the shared
 * type table, and the enumeration lists its allowed values.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
using System.Xml.Schema;
using System.Xml.XPath;

namespace XmlV2Class.Release_Order
{
	// Definition of type CostType "http://www.altova.com/CostType"
	public class CostType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			Invalid = -1,	//	invalid value

			/// <summary>
			/// Since Invalid is fixed at -1, ePER takes 0 and eFLAT takes 1, so reordering these
			/// members shifts their numbers.
			/// </summary>
			ePER,
			eFLAT,
		};
		// Altova.Xml.TypeBase.StaticInfo -> Release_Order.Release_Order_TypeInfo.altova_CostType
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_CostType]); } }

		#region Constructors and Initializers
		public CostType( XmlNode init )
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors and Initializers
	} // CostType
} // XmlV2Class.Release_Order
