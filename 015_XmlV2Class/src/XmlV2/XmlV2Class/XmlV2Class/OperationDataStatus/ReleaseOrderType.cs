/*
 * Wraps an XML node as one of three permitted values. StaticInfo resolves its type entry in the
 * binder held by OperationDataStatus_TypeInfo.
 */
using System.Xml;

using Altova.Xml;

namespace XmlV2Class.OperationDataStatus
{
	#region ReleaseOrderType
    public class ReleaseOrderType : Altova.Xml.TypeBase
    {
		#region Public enum
		/// <summary>
		/// ePURCHASE is 0, eSALES is 1 and eRESHIPMENT is 2. Invalid is -1, outside that range.
		/// </summary>
		public enum EnumValues
		{
			ePURCHASE,
			eSALES,
			eRESHIPMENT,
			Invalid = -1,
		};
		#endregion // Public enum

		#region  StaticInfo
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(OperationDataStatus_TypeInfo.binder.Types[OperationDataStatus_TypeInfo._altova_ti_altova_ReleaseOrderType]);
			}
		}
		#endregion // StaticInfo

		#region Constructor
        public ReleaseOrderType( XmlNode init ) : base(init) 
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
	#endregion // ReleaseOrderType

} // namespace XmlV2Class.OperationDataStatus
