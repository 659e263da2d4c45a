/*
 * Exposes the static namespace, type and member tables of Purchase_Order_Item_TypeInfo through an
 * instance implementing Altova's InfoBinderInterface.
 */
using System.Xml.Schema;

namespace XmlV2Class.Purchase_Order_Item
{
    public partial class Purchase_Order_Item_TypeInfo
    {
        public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
        {
            /// <summary>
            /// Each property returns the shared static array itself, so every binder instance sees
            /// the same tables.
            /// </summary>
            public Altova.TypeInfo.NamespaceInfo[] Namespaces { get { return Purchase_Order_Item_TypeInfo.namespaces; } }
            public Altova.TypeInfo.TypeInfo[] Types { get { return Purchase_Order_Item_TypeInfo.types; } }
            public Altova.TypeInfo.MemberInfo[] Members { get { return Purchase_Order_Item_TypeInfo.members; } }
        }
    }
}
