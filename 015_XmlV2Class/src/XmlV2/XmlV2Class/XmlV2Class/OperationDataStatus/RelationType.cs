/*
 * Wraps an XML node as a two-valued type, with its schema type entry read from the shared binder
 * table.
 */
using System.Xml;

using Altova.Xml;

namespace XmlV2Class.OperationDataStatus
{
	#region RelationType
    public class RelationType : Altova.Xml.TypeBase
    {
		#region Public enum
		/// <summary>
		/// eCLIENT is 0 and eSUPPLIER is 1. Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eCLIENT,
			eSUPPLIER,
			Invalid = -1,
		};
		#endregion // Public enum

		#region  StaticInfo
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(OperationDataStatus_TypeInfo.binder.Types[OperationDataStatus_TypeInfo._altova_ti_altova_RelationType]);
			}
		}
		#endregion // StaticInfo

		#region Constructor
        public RelationType( XmlNode init ) : base(init) 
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
	#endregion // RelationType

} // namespace XmlV2Class.OperationDataStatus
