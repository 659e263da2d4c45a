namespace XmlV2Class.WMS_Reception_Item
{
	/// <summary>
	/// Wrapper class for schema local simple type 'RequisitionNumberType'. This type is derived by restriction from xs:string.
	/// </summary>
	public class RequisitionNumberType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType (WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_RequisitionNumberType2]); } }

		public RequisitionNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		/// <summary>
		/// initialize optional members
		/// </summary>
		private void instantiateMembers()
		{
		}
	}
}
