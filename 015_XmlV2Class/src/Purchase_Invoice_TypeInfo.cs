/*
 * Exposes the class's static namespace, type and member tables through InfoBinderInterface, so
 * these tables can be reached through an instance.
 */
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class.Purchase_Invoice
{
	public partial class Purchase_Invoice_TypeInfo
	{
		public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
		{
			public Altova.TypeInfo.NamespaceInfo[] Namespaces
			{
				// Returns the shared array itself, not a copy.
				get { return Purchase_Invoice_TypeInfo.namespaces; }
			}
			public Altova.TypeInfo.TypeInfo[] Types
			{
				get { return Purchase_Invoice_TypeInfo.types; }
			}
			public Altova.TypeInfo.MemberInfo[] Members
			{
				get { return Purchase_Invoice_TypeInfo.members; }
			}
		} // InfoBinder
	} // Purchase_Invoice_TypeInfo
} // XmlV2Class.Purchase_Invoice
