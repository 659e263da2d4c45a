using Altova.Xml;
using Altova.Types;
using System.Xml;
using System.Xml.Schema;

namespace XmlV2Class.GoodsTransferProof
{
	#region TaxesType Definition
	/// <summary>
	/// Represents the "TaxesType" simple type.
	/// </summary>
	public class TaxesType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_TaxesType]);
			}
		}

		public enum EnumValues
		{
			Invalid = -1,
			/// <summary>
			/// Represents the value 1.
			/// </summary>
			e1,
			/// <summary>
			/// Represents the value 2.
			/// </summary>
			e2,
			/// <summary>
			/// Represents the value 3.
			/// </summary>
			e3,
			/// <summary>
			/// Represents the value 4.
			/// </summary>
			e4,
			/// <summary>
			/// Represents the value 5.
			/// </summary>
			e5,
			/// <summary>
			/// Represents the value 6.
			/// </summary>
			e6,
			/// <summary>
			/// Represents the value 7.
			/// </summary>
			e7,
			/// <summary>
			/// Represents the value 8.
			/// </summary>
			e8,
		}

		public TaxesType(System.Xml.XmlNode init) 
			: base(init)
		{
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}

	}
	#endregion TaxesType
	
	#region TradeOperationType Definition
	/// <summary>
	/// Represents the "TradeOperationType" simple type.
	/// </summary>
	public class TradeOperationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_TradeOperationType]);
			}
		}

		public enum EnumValues
		{
			Invalid = -1,
			/// <summary>
			/// Represents the value IMP.
			/// </summary>
			eImp,
			/// <summary>
			/// Represents the value EXP.
			/// </summary>
			eExp,
		}

		public TradeOperationType(System.Xml.XmlNode init) 
			: base(init)
		{
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}

	}
	#endregion TradeOperationType
	
} // namespace XmlV2Class.GoodsTransferProof
