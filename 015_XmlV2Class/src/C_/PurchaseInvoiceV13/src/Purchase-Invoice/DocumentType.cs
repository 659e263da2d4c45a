// Definition of EnumType DocumentType.

namespace XmlV2Class.Purchase_Invoice
{
	// Definition of EnumType DocumentType
	public class DocumentType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Values run from 0 for ePQU to 15 for eSER in declaration order, so inserting or
		/// reordering members changes the numbers of those that follow, while Invalid stays at -1.
		/// </summary>
		public enum EnumValues
		{
			ePQU,
			eLPO,
			ePOR,
			ePRE,
			eMMI,
			ePIN,
			eTDO,
			eCRE,
			eYRE,
			eWRE,
			eLBI,
			eGALDARIO,
			eCOR,
			eSOR,
			eSEI,
			eSER,
			Invalid = -1
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_DocumentType] );
			}
		}

		/// <summary>
		/// Hands the node to TypeBase and then runs instantiateMembers, whose body is empty, so
		/// this class adds no accessors.
		/// </summary>
		public DocumentType( System.Xml.XmlNode init ) : base( init ) 
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
} // namespace XmlV2Class.Purchase_Invoice
