/*
 * Exposes the namespace, type and member tables of Consumptions_Work_Order_TypeInfo through
 * Altova's InfoBinderInterface.
 */
namespace XmlV2Class
{
	namespace Consumptions_Work_Order
	{
		    #region TypeInfo classes
		public partial class Consumptions_Work_Order_TypeInfo
		{
			public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
			{

				/// <summary>
				/// Each getter returns the shared static array itself, not a copy, so every binder
				/// sees the same tables.
				/// </summary>
				public Altova.TypeInfo.NamespaceInfo[] Namespaces {
					get { return Consumptions_Work_Order_TypeInfo.namespaces;}
				}

				public Altova.TypeInfo.TypeInfo[] Types {
					get { return Consumptions_Work_Order_TypeInfo.types; }
				}

				public Altova.TypeInfo.MemberInfo[] Members {
					get { return Consumptions_Work_Order_TypeInfo.members; }
				}

			}
		}
		#endregion
	}
}
