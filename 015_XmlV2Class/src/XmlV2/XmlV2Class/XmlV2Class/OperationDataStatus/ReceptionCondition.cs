/*
 * Wraps an XML node as a two-valued type whose type metadata is looked up by index in the shared
 * binder.
 */
using System.Xml;

using Altova.Xml;

namespace XmlV2Class.OperationDataStatus
{
	#region ReceptionCondition
    public class ReceptionCondition : Altova.Xml.TypeBase
    {
		#region Public enum
		/// <summary>
		/// eGOOD is 0 and eBAD is 1 by declaration order. Invalid at -1 marks a value outside this
		/// set.
		/// </summary>
		public enum EnumValues
		{
			eGOOD,
			eBAD,
			Invalid = -1,
		};
		#endregion // Public enum

		#region  StaticInfo
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(OperationDataStatus_TypeInfo.binder.Types[OperationDataStatus_TypeInfo._altova_ti_altova_ReceptionCondition]);
			}
		}
		#endregion // StaticInfo

		#region Constructor
        public ReceptionCondition( XmlNode init ) : base(init) 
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
	#endregion // ReceptionCondition

} // namespace XmlV2Class.OperationDataStatus
