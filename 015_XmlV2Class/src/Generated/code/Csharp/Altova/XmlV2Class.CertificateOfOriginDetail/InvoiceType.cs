/*
 * Wraps an XML node that holds one value of an enumerated simple type, with eight allowed values
 * in EnumValues and schema metadata in StaticInfo.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Attached_Documents
{
	public class InvoiceType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eINVOICE = 0,
			eSCM_INVOICE = 1,
			eDEBIT_MEMO = 2,
			eCREDIT_MEMO = 3,
			ePROFORMA = 4,
			ePARTIAL_DELIVERY = 5,
			eVIRTUAL_TRANSFERENCE = 6,
			eREWORK = 7,
			/// <summary>
			/// Invalid is -1, outside the 0 to 7 range of the listed values.
			/// </summary>
			Invalid = -1,
		};


		public InvoiceType (XmlNode init) : base(init)
		{
			
			// InstantiateMembers has an empty body, so only the base constructor does any work
			// with the node.
			InstantiateMembers ();
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			 get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_InvoiceType]); }
		}
	
		void InstantiateMembers()
		{
		}

	}

}
