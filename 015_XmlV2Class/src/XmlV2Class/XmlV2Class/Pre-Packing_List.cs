/*
 * Declares a partial class whose only member is an empty public parameterless constructor.
 */
using System.Xml.Serialization;

namespace XmlV2Class.Pre_Packing_List
{
    //-------------------------------์ TypeInfo---------------------------------
    public partial class Pre_Packing_List_TypeInfo
    {
        /// <summary>
        /// XmlSerializer can only create instances of types with a public parameterless
        /// constructor.
        /// </summary>
        public Pre_Packing_List_TypeInfo()
        {
        }
    }
}
