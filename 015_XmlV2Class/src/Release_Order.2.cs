/*
 * Two enumerated simple types, each wrapping an XML node through TypeBase. Their StaticInfo
 * getters look up schema metadata by a per-type index in the shared Release_Order_TypeInfo
 * binder's type table, and wrap it in a new SimpleType on each call.
 */
namespace XmlV2Class.Release_Order
{
	using System.Xml;
	using Altova.Xml;


	public class ReceptionCondition : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eGOOD = 0,
			eBAD = 1,
			/// <summary>
			/// Invalid is -1, outside the zero-based range of the listed values.
			/// </summary>
			Invalid = -1
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_ReceptionCondition]); }
		}

		public ReceptionCondition(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}
	public class RelationType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eCLIENT = 0,
			eSUPPLIER = 1,
			Invalid = -1
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_RelationType]); }
		}

		/// <summary>
		/// The node goes to the base constructor first, and instantiateMembers has an empty body.
		/// </summary>
		public RelationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}
}
