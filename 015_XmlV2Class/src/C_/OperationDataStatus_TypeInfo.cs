/*
 * Exposes the namespace, type and member tables of OperationDataStatus_TypeInfo through
 * InfoBinderInterface; each property returns the static array reference itself, so every caller
 * indexes into the same shared arrays.
 */
using Altova.TypeInfo;

namespace XmlV2Class.OperationDataStatus
{
    public partial class OperationDataStatus_TypeInfo
    {
                public class InfoBinder : InfoBinderInterface
		{
            #region InfoBinderInterface Members

            public NamespaceInfo[] Namespaces
            {
                get { return OperationDataStatus_TypeInfo.namespaces; }
            }

            public TypeInfo[] Types
            {
                get { return OperationDataStatus_TypeInfo.types; }
            }

            public MemberInfo[] Members
            {
                get { return OperationDataStatus_TypeInfo.members; }
            }
            #endregion
        }

    }
}
