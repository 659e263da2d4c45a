/*
 * Wraps XML nodes in typed classes that match schema types, and converts between wrappers that
 * share the same underlying node. Each class passes its node to the base class and reads its
 * metadata from a static binder table through a fixed index. decimalType reads and writes its text
 * as a decimal, and can stamp the node with an xsi:type attribute. Conversion re-wraps the node of
 * one of three accepted source classes as a target class, and throws for any other input. The
 * enumeration classes carry no accessors of their own; each exposes an EnumValues set whose
 * Invalid member is -1.
 */
namespace XmlV2Class.ExchangeRate.xs
{
	using System;
	using Altova.Types;
	using Altova.Xml;
	using Altova.TypeInfo;
	using System.Collections;
	using System.Xml;
	using System.Xml.XPath;
	using System.Xml.Schema;
	using System.Collections.Generic;

	/// <summary>
    /// C# class for the schema type {http://www.w3.org/2001/XMLSchema}decimal
	/// </summary>
	public class decimalType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each read builds a new ComplexType over the binder entry at this index, so two reads
		/// return distinct objects over the same entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(ExchangeRate_TypeInfo.binder.Types[ExchangeRate_TypeInfo._altova_ti_xs_altova_decimalType]); } }

		/// <summary>
		/// The node goes to the base class, whose Node property is what the Value accessors and
		/// SetXsiType act on.
		/// </summary>
		public decimalType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// The body is empty, so the constructor does no work beyond the base call.
		/// </summary>
		private void instantiateMembers()
		{
		}

		#region Content accessors

		#region SimpleContent accessors
		public decimal Value
		{
			get
			{
				// The getter and the setter look up the same unnamed simple-content member, so a
				// value that is written is read back from the same place.
				MemberInfo vMI = ExchangeRate_TypeInfo.binder.Members[ExchangeRate_TypeInfo._altova_mi_xs_altova_decimalType_altova_unnamed];
				// The decimal comes from CastToDecimal applied to the node's content with this
				// member's info. How empty or non-numeric text is handled is decided there, not
				// here.
				return XmlTreeOperations.CastToDecimal(Node, vMI);
			}
			set
			{
				MemberInfo vMI = ExchangeRate_TypeInfo.binder.Members[ExchangeRate_TypeInfo._altova_mi_xs_altova_decimalType_altova_unnamed];
                // The value is written into the same node the getter reads, so a later get sees
                // it.
                XmlTreeOperations.SetValue(Node, vMI, value);
			}
		}

		#endregion SimpleContent accessors

		#endregion Content accessors

		/// <summary>
		/// Sets 'type' attribute in namespace "http://www.w3.org/2001/XMLSchema-instance" with value 'decimal' in "http://www.w3.org/2001/XMLSchema"
		/// </summary>
		public void SetXsiType()
		{
			// The attribute name carries the literal prefix "xsi" together with its namespace URI.
			// The value is a qualified name, not a plain string, so the decimal type's namespace
			// travels with it.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("decimal", "http://www.w3.org/2001/XMLSchema"));
		}

		/// <summary>
		/// Adapts an untyped enumerator of nodes. Each read of Current builds a new decimalType
		/// around the inner item.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current
			{
				get
				{
					// The explicit cast throws InvalidCastException if the inner enumerator yields
					// anything that is not an XmlNode.
					return new decimalType((XmlNode)InnerCurrent);
				}
			}
		}
	}; // decimalType

}


namespace XmlV2Class.Classes
{
	using System;
	using Altova.Types;
	using Altova.Xml;
	using System.Collections;
	using System.Xml;
	using System.Xml.XPath;
	using System.Xml.Schema;
	using System.Collections.Generic;

	/// <summary>
	/// Each method checks the runtime class of its argument and hands that argument's Node to the
	/// target class's constructor. No element content is touched here.
	/// </summary>
	public class Conversion
	{
		public static XmlV2Class.Location.Location2 ClassLocation2 (Altova.Xml.TypeBase p_location)
		{
			XmlV2Class.Location.Location2 retval;
			// Null fails every `is` test, so null input lands in the throw branch, the same as an
			// unlisted type. The exception carries no message.
			if (p_location is XmlV2Class.Purchase_Order.Location || p_location is XmlV2Class.Sales_Order.Location || p_location is XmlV2Class.Release_Order.Location) 	
				retval = new XmlV2Class.Location.Location2(p_location.Node);
			else
				throw new System.Exception();
			// This is reached only when one of the three checks passed, so retval is always
			// assigned here.
			return retval;
		}
		public static XmlV2Class.LogResult.Log ClassLog (Altova.Xml.TypeBase p_log)
		{
			XmlV2Class.LogResult.Log retval;
			// The same three-way check as ClassLocation2, applied to the Log classes. Any other
			// input, null included, throws a message-less Exception.
			if (p_log is XmlV2Class.Purchase_Order.Log || p_log is XmlV2Class.Sales_Order.Log || p_log is XmlV2Class.Release_Order.Log) 	
				retval = new XmlV2Class.LogResult.Log(p_log.Node);
			else
				throw new System.Exception();
			return retval;
		}
		public static XmlV2Class.Part_by_Supplier.PartBySupplier ClassPartBySupplier (Altova.Xml.TypeBase source)
		{
			// The target class itself is one of the accepted inputs, so passing a PartBySupplier
			// returns a second wrapper over the same node.
			if (source is XmlV2Class.Purchase_Order.PartBySupplier || source is XmlV2Class.Sales_Order.PartBySupplier || source is XmlV2Class.Part_by_Supplier.PartBySupplier) 	
				return new XmlV2Class.Part_by_Supplier.PartBySupplier(source.Node);    	
			else
				throw new System.Exception("Unable to convert a " + source.GetType() + " to PartBySupplier");
		}
	}  // Conversion
}


namespace XmlV2Class.BillOfMaterialsActual {
	using System;
	using Altova.Types;
	using Altova.Xml;
	using System.Collections;
	using System.Xml;
	using System.Xml.XPath;
	using System.Xml.Schema;
	using System.Collections.Generic;

	/// <summary>
	/// C# class for the schema type {http://www.automation.org/Standards/IEC_1131_3}ActorType
	/// 
	/// Schema definition for type 'ActorType' :
	/// 		Definition via enumeration:
	/// los_depart_time_type_list 3.4
	/// </summary>
	public class ActorType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Like decimalType's StaticInfo, but it returns a new SimpleType on every read.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_ActorType]); } }

		/// <summary>
		/// Construction only hands the node to the base class; these enumeration wrappers add no
		/// accessors.
		/// </summary>
		public ActorType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// The members without explicit values number from 0 in declaration order: e1 = 0, e2 = 1,
		/// e3 = 2. Invalid is set to -1 so it cannot collide with them.
		/// </summary>
		public enum EnumValues {
			e1,
			e2,
			e3,
			Invalid = -1,
		}
	}; // ActorType

}

namespace XmlV2Class.BillOfMaterialsActual {
	using System;
	using Altova.Types;
	using Altova.Xml;
	using System.Collections;
	using System.Xml;
	using System.Xml.XPath;
	using System.Xml.Schema;
	using System.Collections.Generic;

	/// <summary>
	/// C# class for the schema type {http://www.automation.org/Standards/IEC_1131_3}Agreement
	/// 
	/// Schema definition for type 'Agreement' :
	/// 		Definition via enumeration:
	/// 												agreement types
	/// </summary>
	public class Agreement : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Reads the Agreement entry of the same binder table that the other classes in this
		/// namespace use.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_Agreement]); } }

		public Agreement(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Implicit numbering gives eG3 = 0 through eNONE = 12, since eNONE is the thirteenth
		/// member. Inserting or reordering a member shifts every later number.
		/// </summary>
		public enum EnumValues {
			eG3,
			eTLCUEM,
			eTLCAN,
			eM_CR,
			eM_B,
			eM_CH,
			eTN,
			eM_U,
			eM_I,
			eM_N,
			eAAE,
			eAELC,
			eNONE,
			Invalid = -1,
		}
	}; // Agreement

}

namespace XmlV2Class.BillOfMaterialsActual {
	using System;
	using Altova.Types;
	using Altova.Xml;
	using System.Collections;
	using System.Xml;
	using System.Xml.XPath;
	using System.Xml.Schema;
	using System.Collections.Generic;

	/// <summary>
	/// C# class for the schema type {http://www.automation.org/Standards/IEC_1131_3}ChargeType
	/// 
	/// Schema definition for type 'ChargeType' :
	/// 		Definition via enumeration:
	/// los_charge_type_list 3.15
	/// </summary>
	public class ChargeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Reads the ChargeType entry of the binder table; a new SimpleType is built on each
		/// access.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_ChargeType]); } }

		public ChargeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// The twenty named members take 0 to 19 in order, from eAIR = 0 and eLSE2 = 3 to eFCR =
		/// 19. Invalid stays at -1.
		/// </summary>
		public enum EnumValues {
			eAIR,
			eBLK,
			eBBK,
			eLSE2,
			eULD,
			eLQD,
			eMAI,
			eOBC,
			eUNA,
			eOTH,
			eCHA,
			eFTL,
			eLTL,
			eFER,
			eCON,
			eCOM,
			eFCL,
			eLCL,
			eCLR,
			eFCR,
			Invalid = -1,
		}
	}; // ChargeType

}

namespace XmlV2Class.BillOfMaterialsActual {
	using System;
	using Altova.Types;
	using Altova.Xml;
	using System.Collections;
	using System.Xml;
	using System.Xml.XPath;
	using System.Xml.Schema;
	using System.Collections.Generic;

	/// <summary>
	/// C# class for the schema type {http://www.automation.org/Standards/IEC_1131_3}CompanyKind
	/// 
	/// Schema definition for type 'CompanyKind' :
	/// 		Definition via enumeration:
	/// los_company_type_list 3.2.5
	/// </summary>
	public class CompanyKind : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Reads the CompanyKind entry of the binder table.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_CompanyKind]); } }

		public CompanyKind(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Declaration order gives ePRODUCER = 0, eSERVICES = 1, eTRADER = 2 and eTRADER_PRODUCER =
		/// 3.
		/// </summary>
		public enum EnumValues {
			ePRODUCER,
			eSERVICES,
			eTRADER,
			eTRADER_PRODUCER,
			Invalid = -1,
		}
	}; // CompanyKind

}

namespace XmlV2Class.BillOfMaterialsActual {
	using System;
	using Altova.Types;
	using Altova.Xml;
	using System.Collections;
	using System.Xml;
	using System.Xml.XPath;
	using System.Xml.Schema;
	using System.Collections.Generic;

	/// <summary>
	/// C# class for the schema type {http://www.automation.org/Standards/IEC_1131_3}CostMethod
	/// 
	/// Schema definition for type 'CostMethod' :
	/// 		Definition via enumeration:
	/// -- NC = New Cost
	/// NO = New Object
	///  
	/// 
	/// los_shipment_status_list 3.11
	/// </summary>
	public class CostMethod : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Reads the CostMethod entry of the binder table.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_CostMethod]); } }

		public CostMethod(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Only two named values: eNC = 0 and eNO = 1, with Invalid = -1.
		/// </summary>
		public enum EnumValues {
			eNC,
			eNO,
			Invalid = -1,
		}
	}; // CostMethod

}

namespace XmlV2Class.BillOfMaterialsActual {
	using System;
	using Altova.Types;
	using Altova.Xml;
	using System.Collections;
	using System.Xml;
	using System.Xml.XPath;
	using System.Xml.Schema;
	using System.Collections.Generic;

	/// <summary>
	/// C# class for the schema type {http://www.automation.org/Standards/IEC_1131_3}CostType
	/// 
	/// Schema definition for type 'CostType' :
	/// 		Definition via enumeration:
	/// los_cost_type_list 3.5
	/// </summary>
	public class CostType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Reads the CostType entry of the binder table.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_CostType]); } }

		public CostType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// ePER = 0 and eFLAT = 1. Any stored numeric value depends on keeping this order.
		/// </summary>
		public enum EnumValues {
			ePER,
			eFLAT,
			Invalid = -1,
		}
	}; // CostType

}

namespace XmlV2Class.BillOfMaterialsActual {
	using System;
	using Altova.Types;
	using Altova.Xml;
	using System.Collections;
	using System.Xml;
	using System.Xml.XPath;
	using System.Xml.Schema;
	using System.Collections.Generic;

	/// <summary>
	/// C# class for the schema type {http://www.automation.org/Standards/IEC_1131_3}CriteriaPreferential
	/// 
	/// Schema definition for type 'CriteriaPreferential' :
	/// 		Definition via enumeration:
	/// prefered_place 3.23
	/// </summary>
	public class CriteriaPreferential : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Reads the CriteriaPreferential entry of the binder table.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_CriteriaPreferential]); } }

		public CriteriaPreferential(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Seven letters numbered in order, eA = 0 through eG = 6, with Invalid at -1 below them.
		/// </summary>
		public enum EnumValues {
			eA,
			eB,
			eC,
			eD,
			eE,
			eF,
			eG,
			Invalid = -1,
		}
	}; // CriteriaPreferential

}
