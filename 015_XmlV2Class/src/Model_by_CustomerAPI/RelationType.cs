/*
 * Wraps an XML node whose schema simple type allows only the values in EnumValues. StaticInfo
 * looks up its metadata in the shared binder, and instantiateMembers has nothing to build.
 */
using Altova.Types;

namespace XmlV2Class.Model_by_Customer
{
	public class RelationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_RelationType]); }
		}
		#region Constructors

		public RelationType(System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		#endregion // Constructors

		#region Instantiate members
		private void instantiateMembers()
		{
		}
		#endregion // Instantiate members

		// enumeration for field "EnumValues" in complex type or database table "RelationType"
		public enum EnumValues {
			eCLIENT = 0,
			eSUPPLIER = 1,
			/// <summary>
			/// Invalid uses -1, outside the 0 to 1 range that the two real values occupy.
			/// </summary>
			Invalid = -1,
		};
	};
} // namespace XmlV2Class.Model_by_Customer
