/*
 * Wraps an XML node as one of six permitted values and exposes its schema type description from
 * the shared binder.
 */
using System.Xml;

using Altova.Xml;

namespace XmlV2Class.OperationDataStatus
{
	#region RouteType
    public class RouteType : Altova.Xml.TypeBase
    {
		#region Public enum
		/// <summary>
		/// Declaration order sets the numbers: eDTD is 0 and ePDTD is 5. Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eDTD,
			eDTPO,
			eDTPD,
			ePTP,
			ePOTD,
			ePDTD,
			Invalid = -1,
		};
		#endregion // Public enum

		#region  StaticInfo
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(OperationDataStatus_TypeInfo.binder.Types[OperationDataStatus_TypeInfo._altova_ti_altova_RouteType]);
			}
		}
		#endregion // StaticInfo

		#region Constructor
        public RouteType( XmlNode init ) : base(init) 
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
	#endregion // RouteType

} // namespace XmlV2Class.OperationDataStatus
