/*
 * Wraps an XML node as a simple type with six enumeration values coded 0 to 5 and Invalid as -1.
 */
using Altova.Xml;

namespace XmlV2Class
{
	namespace Purchase_Invoice
	{

		public class TypeOfMaterial : global::Altova.Xml.TypeBase
		{
				
			/// <summary>
			/// Invalid is -1, so it never collides with a real code, since the real codes run
			/// consecutively from 0.
			/// </summary>
			public enum EnumValues : int
			{
				eFERT = 0,
				eHALB = 1,
				eZERS = 2,
				eZFHM = 3,
				eZHIB = 4,
				eZROH = 5,
				Invalid = -1		
			}

			public static new global::Altova.Xml.Meta.SimpleType StaticInfo { get { return new global::Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_TypeOfMaterial]); } }

			public TypeOfMaterial(System.Xml.XmlNode init)
			: base (init)
			{ instantiateMembers(); }

			void instantiateMembers()
			{
			}
		}
	}
}
