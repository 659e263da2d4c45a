/*
 * Wraps an XML node for a simple schema type with a fixed code list, whose metadata StaticInfo
 * looks up in the shared binder.
 */
using Altova.Xml;

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	public class Incoterm : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Builds a new SimpleType on each read from the binder's type table.
			get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_Incoterm]); }
		}

		public Incoterm(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eCFR,
			eCIF,
			eCIP,
			eCOL,
			eCPT,
			eDAF,
			eDAP,
			eDAT,
			eDDP,
			eDDU,
			eDEQ,
			eDES,
			eEXW,
			eFAS,
			eFCA,
			eFOB,
			eN_A,
			ePPA,
			ePPD,

			Invalid = -1
		};
	} // Incoterm
} // Purchase_Invoice_Service_Item
