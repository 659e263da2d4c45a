/*
 * Wraps an XML node as one of four permitted values and exposes the schema type description from
 * the shared binder.
 */
using System.Xml;

using Altova.Xml;

namespace XmlV2Class.OperationDataStatus
{
	#region Produce
    public class Produce : Altova.Xml.TypeBase
    {
		#region Public enum
		/// <summary>
		/// eNO_1_ is 0, eNO_2_ is 1, eNO_3_ is 2 and eYES is 3. Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eNO_1_,
			eNO_2_,
			eNO_3_,
			eYES,
			Invalid = -1,
		};
		#endregion // Public enum

		#region  StaticInfo
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(OperationDataStatus_TypeInfo.binder.Types[OperationDataStatus_TypeInfo._altova_ti_altova_Produce]);
			}
		}
		#endregion // StaticInfo

		#region Constructor
        public Produce( XmlNode init ) : base(init) 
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
	#endregion // Produce

} // namespace XmlV2Class.OperationDataStatus
