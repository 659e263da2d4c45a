/*
 * Wraps an XML node as one of eighteen permitted values. Type metadata is looked up by index in
 * the shared binder.
 */
using System.Xml;

using Altova.Xml;

namespace XmlV2Class.OperationDataStatus
{
	#region PaymentMethodType
    public class PaymentMethodType : Altova.Xml.TypeBase
    {
		#region Public enum
		/// <summary>
		/// Members are numbered by position, not by the digits in their names. e0 is 0, e2 is 1,
		/// e10 is 8 and e20 is 17. Any comparison must use the enum value, never the name's number.
		/// </summary>
		public enum EnumValues
		{
			e0,
			e2,
			e4,
			e5,
			e6,
			e7,
			e8,
			e9,
			e10,
			e11,
			e12,
			e13,
			e14,
			e15,
			e16,
			e18,
			e19,
			e20,
			Invalid = -1,
		};
		#endregion // Public enum

		#region  StaticInfo
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(OperationDataStatus_TypeInfo.binder.Types[OperationDataStatus_TypeInfo._altova_ti_altova_PaymentMethodType]);
			}
		}
		#endregion // StaticInfo

		#region Constructor
        public PaymentMethodType( XmlNode init ) : base(init) 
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
	#endregion // PaymentMethodType

} // namespace XmlV2Class.OperationDataStatus
