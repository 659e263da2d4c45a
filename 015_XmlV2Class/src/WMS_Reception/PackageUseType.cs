using Altova.Xml;
using Altova.Xml.XPath;
using Altova.Xsd;
using Altova.Types;
using Altova;
using _root = XmlV2Class.WMS_Reception;
using _this = XmlV2Class.WMS_Reception.PackageUseType;

namespace XmlV2Class.WMS_Reception
{
	/// <summary>
	/// Provides direct access to an XML element corresponding to the global simple-type definition &quot;PackageUseType&quot;.
	///    &lt;xsd:simpleType name=&quot;PackageUseType&quot;&gt;
	///        &lt;xsd:restriction base=&quot;xsd:string&quot;&gt;
	///            &lt;xsd:enumeration value=&quot;eREUSABLE&quot;/&gt;
	///            &lt;xsd:enumeration value=&quot;eDISPOSABLE&quot;/&gt;
	///        &lt;/xsd:restriction&gt;
	///    &lt;/xsd:simpleType&gt;
	/// </summary>
	public class PackageUseType : Altova.Xml.TypeBase
	{
		public enum EnumValues {
			eREUSABLE,
			eDISPOSABLE,
			Invalid = -1
		}
		
		public  static new Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get { return new Altova.Xml.Meta.SimpleType( WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_PackageUseType]); }
		}
		
		#region Constructors
		
		public PackageUseType( System.Xml.XmlNode init) 
			: base( init)
		{
			instantiateMembers();
		}
			
		#endregion // Constructors

		private void instantiateMembers()
		{
		}
	}
}
