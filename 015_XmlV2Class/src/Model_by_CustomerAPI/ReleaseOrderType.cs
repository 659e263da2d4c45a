/*
 * Wraps an XML node whose schema simple type allows only the values in EnumValues. StaticInfo
 * returns a new metadata wrapper over the binder entry each time, and the constructor adds no
 * members.
 */
using Altova.Types;

namespace XmlV2Class.Model_by_Customer
{
	public class ReleaseOrderType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_ReleaseOrderType]); }
		}
		#region Constructors

		public ReleaseOrderType(System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		#endregion // Constructors

		#region Instantiate members
		private void instantiateMembers()
		{
		}
		#endregion // Instantiate members

		// enumeration for field "EnumValues" in complex type or database table "ReleaseOrderType"
		public enum EnumValues {
			ePURCHASE = 0,
			eSALES = 1,
			eRESHIPMENT = 2,
			/// <summary>
			/// The three real values run from 0 to 2, and Invalid at -1 lies outside that range.
			/// </summary>
			Invalid = -1,
		};
	};
} // namespace XmlV2Class.Model_by_Customer
