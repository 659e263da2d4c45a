using Altova.Types;

namespace XmlV2Class.GoodsTransferProof
{
	public class DocumentType : Altova.Xml.TypeBase
	{
	
		public enum EnumValues
		{
			ePQU = 0,
			eLPO = 1,
			ePOR = 2,
			ePRE = 3,
			eMMI = 4,
			ePIN = 5,
			eTDO = 6,
			eCRE = 7,
			eYRE = 8,
			eWRE = 9,
			eLBI = 10,
			eGALDARIO = 11,
			eCOR = 12,
			eSOR = 13,
			eSEI = 14,
			eSER = 15,
			Invalid = -1 // used to indicate an unset or invalid value for an attribute enumeration.
		};
	
		/// Returns the static type information for this type
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			 get {
				return new Altova.Xml.Meta.SimpleType( GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_DocumentType] );
			}
		}
     
		/// Create a new DocumentType at the given position with default namespace
		public DocumentType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{

		}
		  



	}
}
