/*
 * Wraps an XML node as one of three permitted values, with type metadata looked up by index in the
 * shared binder.
 */
using System.Xml;

using Altova.Xml;

namespace XmlV2Class.OperationDataStatus
{
	#region ServiceClassification
    public class ServiceClassification : Altova.Xml.TypeBase
    {
		#region Public enum
		/// <summary>
		/// eTAXES is 0, eFEES is 1 and eOTHER is 2. Invalid is pinned to -1 so it never matches a
		/// listed member.
		/// </summary>
		public enum EnumValues
		{
			eTAXES,
			eFEES,
			eOTHER,
			Invalid = -1,
		};
		#endregion // Public enum

		#region  StaticInfo
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(OperationDataStatus_TypeInfo.binder.Types[OperationDataStatus_TypeInfo._altova_ti_altova_ServiceClassification]);
			}
		}
		#endregion // StaticInfo

		#region Constructor
        public ServiceClassification( XmlNode init ) : base(init) 
		{
			instantiateMembers();
		}
		#endregion // Constructor

		#region Members
		/// <summary>
		/// This method has an empty body, so the constructor's call adds no state beyond what the
		/// base keeps from the node.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Members

	}
	#endregion // ServiceClassification

} // namespace XmlV2Class.OperationDataStatus
