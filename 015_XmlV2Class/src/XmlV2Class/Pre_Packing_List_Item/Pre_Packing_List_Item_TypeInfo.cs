/*
 * Declares part of a partial class, adding only an empty parameterless constructor.
 */
using System.Xml.Serialization;

namespace XmlV2Class.Pre_Packing_List_Item
{
    public partial class Pre_Packing_List_Item_TypeInfo
    {
		public Pre_Packing_List_Item_TypeInfo()
		{
		}
    }
}
