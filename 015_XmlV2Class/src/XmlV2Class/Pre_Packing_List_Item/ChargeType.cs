/*
 * Wraps an XML node as a simple type, with schema metadata taken from the Pre_Packing_List_Item
 * type table.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;
namespace XmlV2Class.Pre_Packing_List_Item
{
	public class ChargeType : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_ChargeType]);
			}
		}

		public ChargeType(XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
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
			/// <summary>
			/// Unnumbered members count from 0 in declaration order (eAIR 0 through eFCR 19), so
			/// Invalid at -1 never collides; inserting a member renumbers those after it.
			/// </summary>
			Invalid = -1
		};
	}
}
