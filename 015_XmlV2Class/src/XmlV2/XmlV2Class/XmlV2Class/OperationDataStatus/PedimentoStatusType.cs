/*
 * Wraps an XML node as a two-valued type, with schema type information fetched from the shared
 * binder.
 */
using System.Xml;

using Altova.Xml;

namespace XmlV2Class.OperationDataStatus
{
	#region PedimentoStatusType
    public class PedimentoStatusType : Altova.Xml.TypeBase
    {
		#region Public enum
		/// <summary>
		/// The names run opposite to their numbers: e1 is 0 and e0 is 1. Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			e1,
			e0,
			Invalid = -1,
		};
		#endregion // Public enum

		#region  StaticInfo
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(OperationDataStatus_TypeInfo.binder.Types[OperationDataStatus_TypeInfo._altova_ti_altova_PedimentoStatusType]);
			}
		}
		#endregion // StaticInfo

		#region Constructor
        public PedimentoStatusType( XmlNode init ) : base(init) 
		{
			instantiateMembers();
		}
		#endregion // Constructor

		#region Members
		private void instantiateMembers()
		{
		}
		#endregion // Members

	}
	#endregion // PedimentoStatusType

} // namespace XmlV2Class.OperationDataStatus
