using Altova;
using Altova.Xml;

namespace XmlV2Class.Container_Type
{
	///<summary>
	/// Generated from simple type RelationType
	/// Possible enumeration values:
	/// 
	/// eCLIENT
	/// 
	/// eSUPPLIER</summary>
	public class RelationType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eCLIENT,
			eSUPPLIER,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_RelationType]);
			}
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		public RelationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
