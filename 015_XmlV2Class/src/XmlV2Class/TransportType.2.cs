/*
 * Wraps an XML node as a simple type whose thirteen enumeration values are numbered 0 to 12, with
 * Invalid as -1 outside that range.
 */
using Altova.Xml;

namespace XmlV2Class
{
	namespace Purchase_Invoice
	{

		public class TransportType : global::Altova.Xml.TypeBase
		{
				
			public enum EnumValues : int
			{
				eAIR = 0,
				eSEA = 1,
				eTRUCK = 2,
				eRAILROADER = 3,
				eRAILROADER_DBLR = 4,
				eOTHERS = 5,
				eMAIL = 6,
				eMULTIMODAL = 7,
				eWAGON_RAILROADER = 8,
				ePIPE = 9,
				eCABLES = 10,
				ePIPELINES = 11,
				eUNDECLARED = 12,
				Invalid = -1		
			}

			/// <summary>
			/// Each read builds a new SimpleType wrapper from the binder's entry for this type.
			/// </summary>
			public static new global::Altova.Xml.Meta.SimpleType StaticInfo { get { return new global::Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_TransportType]); } }

			public TransportType(System.Xml.XmlNode init)
			: base (init)
			{ instantiateMembers(); }

			void instantiateMembers()
			{
			}
		}
	}
}
