/*
 * Wraps an XML node as one of five permitted values. The node is handed to TypeBase, and type
 * metadata is read from the shared binder.
 */
using System.Xml;

using Altova.Xml;

namespace XmlV2Class.OperationDataStatus
{
	#region OtherInstances
    public class OtherInstances : Altova.Xml.TypeBase
    {
		#region Public enum
		public enum EnumValues
		{
			eACU,
			eDMI,
			eFGM,
			eIM,
			eN_A,
			Invalid = -1,
		};
		#endregion // Public enum

		#region  StaticInfo
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(OperationDataStatus_TypeInfo.binder.Types[OperationDataStatus_TypeInfo._altova_ti_altova_OtherInstances]);
			}
		}
		#endregion // StaticInfo

		#region Constructor
        /// <summary>
        /// The node goes to the base constructor before instantiateMembers runs. That method has an
        /// empty body, so construction does nothing beyond what the base does.
        /// </summary>
        public OtherInstances( XmlNode init ) : base(init) 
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
	#endregion // OtherInstances

} // namespace XmlV2Class.OperationDataStatus
