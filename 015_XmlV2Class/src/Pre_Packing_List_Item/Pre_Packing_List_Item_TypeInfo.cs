using System;
using Altova.Types;
using Altova.TypeInfo;


namespace XmlV2Class.Pre_Packing_List_Item
{
#region TypeInfo

	/// <summary>
	/// A class that provides run-time type information about types and members defined in this schema component.
	/// </summary>
	public partial class Pre_Packing_List_Item_TypeInfo
	{
		#region Type Info Binder
		public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
		{
			public NamespaceInfo[] Namespaces {
				get { return Pre_Packing_List_Item_TypeInfo.namespaces; }
			}
			
			public Altova.TypeInfo.TypeInfo[] Types {
				get { return Pre_Packing_List_Item_TypeInfo.types; }
			}
			
			public MemberInfo[] Members {
				get { return Pre_Packing_List_Item_TypeInfo.members; }
			}
		}
		#endregion //Type Info Binder
	}
#endregion
}
