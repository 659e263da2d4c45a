/*
 * Gives an XML node a typed wrapper with two permitted values plus Invalid. Its type metadata
 * comes from the shared binder.
 */
using System.Xml;

using Altova.Xml;

namespace XmlV2Class.OperationDataStatus
{
	#region OrderClassification
    public class OrderClassification : Altova.Xml.TypeBase
    {
		#region Public enum
		public enum EnumValues
		{
			eM,
			eS,
			Invalid = -1,
		};
		#endregion // Public enum

		#region  StaticInfo
		/// <summary>
		/// Each read builds a new SimpleType from the binder's Types table, indexed by this type's
		/// constant. The 'new' modifier hides the base class member of the same name.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(OperationDataStatus_TypeInfo.binder.Types[OperationDataStatus_TypeInfo._altova_ti_altova_OrderClassification]);
			}
		}
		#endregion // StaticInfo

		#region Constructor
        public OrderClassification( XmlNode init ) : base(init) 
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
	#endregion // OrderClassification

} // namespace XmlV2Class.OperationDataStatus
