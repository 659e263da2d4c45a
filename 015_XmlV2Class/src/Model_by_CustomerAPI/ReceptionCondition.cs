/*
 * Wraps an XML node whose schema simple type allows only the values listed in EnumValues.
 * StaticInfo reads this type's metadata from the shared binder, and the constructor sets up no
 * member accessors.
 */
using Altova.Types;

namespace XmlV2Class.Model_by_Customer
{
	public class ReceptionCondition : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_ReceptionCondition]); }
		}
		#region Constructors

		public ReceptionCondition(System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		#endregion // Constructors

		#region Instantiate members
		private void instantiateMembers()
		{
		}
		#endregion // Instantiate members

		// enumeration for field "EnumValues" in complex type or database table "ReceptionCondition"
		public enum EnumValues {
			eGOOD = 0,
			eBAD = 1,
			/// <summary>
			/// Invalid is -1, outside the 0 to 1 range of the two real values, so it cannot collide
			/// with either of them.
			/// </summary>
			Invalid = -1,
		};
	};
} // namespace XmlV2Class.Model_by_Customer
