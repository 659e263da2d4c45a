/*
 * Exposes namespace, type and member metadata arrays through Altova's InfoBinderInterface, with no
 * setters.
 */
namespace XmlV2Class.Container_Type
{
	#region TypeInfo

	public partial class Container_Type_TypeInfo
	{
		/// <summary>
		/// Each getter returns the stored array reference itself, so every caller shares the same
		/// array instances.
		/// </summary>
		public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
		{
			public global::Altova.TypeInfo.NamespaceInfo[] Namespaces
			{
				get
				{
					return namespaces;
				}
			}

			public global::Altova.TypeInfo.TypeInfo[] Types
			{
				get
				{
					return types;
				}
			}

			public global::Altova.TypeInfo.MemberInfo[] Members
			{
				get
				{
					return members;
				}
			}
		}
	}

	#endregion //TypeInfo
}
