/*
 * Wraps an XML node as one of ten permitted values. The node goes to TypeBase, and metadata is
 * resolved through the shared binder.
 */
using System.Xml;

using Altova.Xml;

namespace XmlV2Class.OperationDataStatus
{
	#region RegimenType
    public class RegimenType : Altova.Xml.TypeBase
    {
		#region Public enum
		/// <summary>
		/// Numbers run from 0 in declaration order, so eIMD is 0 and eRFS is 9. Adding or
		/// reordering members shifts these numbers.
		/// </summary>
		public enum EnumValues
		{
			eIMD,
			eEXD,
			eITR,
			eITE,
			eETR,
			eETE,
			eDFI,
			eRFE,
			eTRA,
			eRFS,
			Invalid = -1,
		};
		#endregion // Public enum

		#region  StaticInfo
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(OperationDataStatus_TypeInfo.binder.Types[OperationDataStatus_TypeInfo._altova_ti_altova_RegimenType]);
			}
		}
		#endregion // StaticInfo

		#region Constructor
        public RegimenType( XmlNode init ) : base(init) 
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
	#endregion // RegimenType

} // namespace XmlV2Class.OperationDataStatus
