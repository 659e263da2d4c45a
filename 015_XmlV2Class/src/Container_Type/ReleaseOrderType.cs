using Altova;
using Altova.Xml;

namespace XmlV2Class.Container_Type
{
	///<summary>
	/// Generated from simple type ReleaseOrderType
	/// Possible enumeration values:
	/// 
	/// ePurchase_Release - Display name: Purchase release
	/// 
	/// eSales_Release - Display name: Sales release
	/// 
	/// eReshipment_Release - Display name: Reshipment release</summary>
	public class ReleaseOrderType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			ePurchase_Release,
			eSales_Release,
			eReshipment_Release,
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_ReleaseOrderType]);
			}
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		public ReleaseOrderType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
