using Altova;
using Altova.Xml;

namespace XmlV2Class.Container_Type
{
	///<summary>
	/// Generated from simple type ReceptionCondition
	/// Possible enumeration values:
	/// 
	/// eGOOD - Display name: Reception_Good
	/// 
	/// eBAD - Display name: Reception_Damage</summary>
	public class ReceptionCondition : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eGOOD,
			eBAD,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_ReceptionCondition]);
			}
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		public ReceptionCondition(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
