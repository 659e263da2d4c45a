/*
 * Wraps an XML node as a typed value whose permitted values are listed in EnumValues. StaticInfo
 * looks up this type's description in the binder shared through OperationDataStatus_TypeInfo.
 */
using System.Xml;

using Altova.Xml;

namespace XmlV2Class.OperationDataStatus
{
	#region OperationType
    public class OperationType : Altova.Xml.TypeBase
    {
		#region Public enum
		/// <summary>
		/// Unnumbered members count up from 0 in declaration order, so eI is 0 and eCU is 4.
		/// Invalid is set to -1, outside that range.
		/// </summary>
		public enum EnumValues
		{
			eI,
			eE,
			eVN,
			eCN,
			eCU,
			Invalid = -1,
		};
		#endregion // Public enum

		#region  StaticInfo
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(OperationDataStatus_TypeInfo.binder.Types[OperationDataStatus_TypeInfo._altova_ti_altova_OperationType]);
			}
		}
		#endregion // StaticInfo

		#region Constructor
        public OperationType( XmlNode init ) : base(init) 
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
	#endregion // OperationType

} // namespace XmlV2Class.OperationDataStatus
