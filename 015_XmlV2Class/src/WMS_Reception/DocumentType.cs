/*
 * Wraps an XML node that holds a simple-typed DocumentType value and lists the permitted codes as
 * EnumValues; it creates no accessor members.
 */
namespace XmlV2Class.WMS_Reception {
	public class DocumentType : Altova.Xml.TypeBase {
		new public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_DocumentType]); } }
		public DocumentType(System.Xml.XmlNode init) : base(init){	instantiateMembers();}
		private void instantiateMembers() {
		}
		/// <summary>
		/// Codes run from 0 to 15 in declaration order, while Invalid is -1, outside that range.
		/// </summary>
		public enum EnumValues {
			ePQU=0,
			eLPO=1,
			ePOR=2,
			ePRE=3,
			eMMI=4,
			ePIN=5,
			eTDO=6,
			eCRE=7,
			eYRE=8,
			eWRE=9,
			eLBI=10,
			eGALDARIO=11,
			eCOR=12,
			eSOR=13,
			eSEI=14,
			eSER=15,
			
			Invalid = -1
		}
	}
}
