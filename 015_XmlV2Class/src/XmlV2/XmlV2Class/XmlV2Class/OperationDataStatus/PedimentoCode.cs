/*
 * Wraps an XML node as one of seventy-seven permitted values, with type metadata taken from the
 * shared binder by this type's index constant.
 */
using System.Xml;

using Altova.Xml;

namespace XmlV2Class.OperationDataStatus
{
	#region PedimentoCode
    public class PedimentoCode : Altova.Xml.TypeBase
    {
		#region Public enum
		/// <summary>
		/// Numbers follow declaration order, not alphabetical order. eA1 is 0, eA4 is 39 and the
		/// last member, eRT, is 76. Inserting a member mid-list shifts every number after it.
		/// Invalid stays at -1 whatever the count.
		/// </summary>
		public enum EnumValues
		{
			eA1,
			eA3,
			eC1,
			eC2,
			eD1,
			eGC,
			eK1,
			eL1,
			eP1,
			eS2,
			eT1,
			eVF,
			eVU,
			eV1,
			eV2,
			eV5,
			eV6,
			eV7,
			eV9,
			eVD,
			eAD,
			eAJ,
			eBA,
			eBB,
			eBC,
			eBD,
			eBE,
			eBF,
			eBH,
			eBI,
			eBM,
			eBO,
			eBP,
			eBR,
			eH1,
			eH8,
			eI1,
			eF4,
			eF5,
			eA4,
			eE1,
			eE2,
			eG1,
			eC3,
			eK2,
			eA5,
			eE3,
			eE4,
			eG2,
			eK3,
			eF2,
			eF3,
			eV3,
			eV4,
			eF8,
			eF9,
			eG6,
			eG7,
			eV8,
			eM1,
			eM2,
			eJ3,
			eG8,
			eM3,
			eM4,
			eM5,
			eJ4,
			eT3,
			eT6,
			eT7,
			eT9,
			eR1,
			eCT,
			eR3,
			eIN,
			eAF,
			eRT,
			Invalid = -1,
		};
		#endregion // Public enum

		#region  StaticInfo
		/// <summary>
		/// Each read allocates a new SimpleType over the same binder entry.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(OperationDataStatus_TypeInfo.binder.Types[OperationDataStatus_TypeInfo._altova_ti_altova_PedimentoCode]);
			}
		}
		#endregion // StaticInfo

		#region Constructor
        public PedimentoCode( XmlNode init ) : base(init) 
		{
			instantiateMembers();
		}
		#endregion // Constructor

		#region Members
		private void instantiateMembers()
		{
		}
		#endregion // Members

	}
	#endregion // PedimentoCode

} // namespace XmlV2Class.OperationDataStatus
