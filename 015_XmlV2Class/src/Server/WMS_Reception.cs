/*
 * Wraps XML nodes for three simple types, each with a fixed set of enumerated values. Every class
 * passes its node to the Altova.Xml.TypeBase base and gets its type metadata from one entry of the
 * shared WMS_Reception_TypeInfo.binder type table.
 */
namespace XmlV2Class.WMS_Reception
{
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using Altova.Types;
	
	public class CostMethod : Altova.Xml.TypeBase
	{
		/// <summary>
		/// The node is handed to the base constructor, and only then is instantiateMembers run;
		/// that method is empty, so no child members are set up.
		/// </summary>
		public CostMethod (System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}

		
		/// <summary>
		/// Literals without explicit values count from zero, so eNC is 0 and eNO is 1; Invalid is
		/// -1, outside that range.
		/// </summary>
		public enum EnumValues
		{
			eNC,
			eNO,
			Invalid 	= -1 // marks invalid enum literals
		}

		/// <summary>
		/// Each get builds a new SimpleType from the binder table entry at this class's index; the
		/// new modifier hides the base class's StaticInfo.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_CostMethod]);
			}
		}
	}
}
namespace XmlV2Class.WMS_Reception
{
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using Altova.Types;
	
	public class CostType : Altova.Xml.TypeBase
	{
		public CostType (System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}

		
		/// <summary>
		/// ePER is 0 and eFLAT is 1, counted as in CostMethod.
		/// </summary>
		public enum EnumValues
		{
			ePER,
			eFLAT,
			Invalid 	= -1 // marks invalid enum literals
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_CostType]);
			}
		}
	}
}
namespace XmlV2Class.WMS_Reception
{
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using Altova.Types;
	
	public class CriteriaPreferential : Altova.Xml.TypeBase
	{
		public CriteriaPreferential (System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}

		
		/// <summary>
		/// eA through eG count from 0 to 6.
		/// </summary>
		public enum EnumValues
		{
			eA,
			eB,
			eC,
			eD,
			eE,
			eF,
			eG,
			Invalid 	= -1 // marks invalid enum literals
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				// Same lookup as the other classes, using this class's own table index.
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_CriteriaPreferential]);
			}
		}
	}
}
