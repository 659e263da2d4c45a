#pragma warning disable 1591

namespace XmlV2Class
{
	namespace Prepedimento
	{
		using System;
		using System.Xml;
		using Altova.Xml;
		using Altova.Types;

		/// <summary>
		/// Represents the altova:DocumentType element
		/// </summary>
	    public partial class DocumentType : Altova.Xml.TypeBase
	    {
			#region c'tors


			/// <summary>
			/// StaticInfo can be used to obtain the type information for an instance
			/// derived from the Meta.Type class.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{ get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_DocumentType]); } }

			public DocumentType(System.Xml.XmlNode init) : base(init)
			{
                instantiateMembers();
			}
        	
			/// <summary>
			/// Instantiates the members of the class.
			/// </summary>
			private void instantiateMembers()
			{
			    
			}
			#endregion // c'tors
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
				Invalid = -1,
			}
	};// DocumentType
	} // namespace Prepedimento
} // namespace XmlV2Class
#pragma warning restore 1591
