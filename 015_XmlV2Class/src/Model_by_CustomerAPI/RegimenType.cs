/*
 * Wraps an XML node whose schema simple type allows only the values in EnumValues. StaticInfo
 * builds a fresh metadata wrapper from the shared binder on every call, and the constructor adds
 * no accessors.
 */
using Altova.Types;

namespace XmlV2Class.Model_by_Customer
{
	public class RegimenType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_RegimenType]); }
		}
		#region Constructors

		public RegimenType(System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		#endregion // Constructors

		#region Instantiate members
		private void instantiateMembers()
		{
		}
		#endregion // Instantiate members

		// enumeration for field "EnumValues" in complex type or database table "RegimenType"
		public enum EnumValues {
			eIMD = 0,
			eEXD = 1,
			eITR = 2,
			eITE = 3,
			eETR = 4,
			eETE = 5,
			eDFI = 6,
			eRFE = 7,
			eTRA = 8,
			eRFS = 9,
			/// <summary>
			/// The ten real values run from 0 to 9, and Invalid at -1 lies outside that range, so
			/// no real value can be mistaken for it.
			/// </summary>
			Invalid = -1,
		};
	};
} // namespace XmlV2Class.Model_by_Customer
