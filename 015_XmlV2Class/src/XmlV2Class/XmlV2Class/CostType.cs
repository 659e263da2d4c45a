using System;
using System.Xml;
using Altova.Types;

namespace XmlV2Class.GoodsTransferProof
{
	public class CostType : Altova.Xml.TypeBase
    {
    	/// <summary>
    	/// Metadata type for the schema which contained this class.
    	/// </summary>
    	public static new Altova.Xml.Meta.SimpleType StaticInfo
    	{
    		get
    		{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_CostType]);
    		}
    	}
    	
    	#region Constructors and Destructors
    	
    	public CostType(XmlNode init) : base(init) { instantiateMembers(); }
    	
    	private void instantiateMembers()
    	{
    	}
    	
    	#endregion // Constructors and Destructors
    	
    	
    	#region Shortcut Accessors
    	
        #endregion // Shortcut Accessors

		#region Enum Types
		/// <summary>
		/// Enumerated values for CostType.
		/// </summary>
		public enum EnumValues
		{
			ePER,
			eFLAT,
			
			/// <summary>Invalid value, used indicate an invalid state.</summary>
			Invalid = -1
		}
		#endregion // Enum Types
    }
}
