/*
 * Wraps an XML node as a two-valued type and exposes its schema type description from the shared
 * binder table.
 */
using System.Xml;

using Altova.Xml;

namespace XmlV2Class.OperationDataStatus
{
	#region OwnType
    public class OwnType : Altova.Xml.TypeBase
    {
		#region Public enum
		/// <summary>
		/// eOWN is 0 and eTHIRD_PARTIES is 1. Invalid at -1 lies outside the valid range of 0 to 1.
		/// </summary>
		public enum EnumValues
		{
			eOWN,
			eTHIRD_PARTIES,
			Invalid = -1,
		};
		#endregion // Public enum

		#region  StaticInfo
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(OperationDataStatus_TypeInfo.binder.Types[OperationDataStatus_TypeInfo._altova_ti_altova_OwnType]);
			}
		}
		#endregion // StaticInfo

		#region Constructor
        public OwnType( XmlNode init ) : base(init) 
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
	#endregion // OwnType

} // namespace XmlV2Class.OperationDataStatus
