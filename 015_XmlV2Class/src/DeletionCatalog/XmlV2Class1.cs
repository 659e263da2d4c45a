using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


#pragma warning disable 1591

namespace XmlV2Class.Transport_Document
{
	public class Incoterm : Altova.Xml.TypeBase
	{

		/// <summary>
		/// A static accessor to the corresponding XML Schema type. Can be used for accessing Meta-Information, e.g. in XPath expressions.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType ( Transport_Document_TypeInfo.binder.Types [ Transport_Document_TypeInfo._altova_ti_altova_Incoterm ] );
			}
		}
		
	
		



		public Incoterm (XmlNode init) : base (init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}

		
		#region EnumValues enumeration
		public enum EnumValues
		{
			eCFR, //@"CFR"
			eCIF, //@"CIF"
			eCIP, //@"CIP"
			eCOL, //@"COL"
			eCPT, //@"CPT"
			eDAF, //@"DAF"
			eDAP, //@"DAP"
			eDAT, //@"DAT"
			eDDP, //@"DDP"
			eDDU, //@"DDU"
			eDEQ, //@"DEQ"
			eDES, //@"DES"
			eEXW, //@"EXW"
			eFAS, //@"FAS"
			eFCA, //@"FCA"
			eFOB, //@"FOB"
			eN_A, //@"N/A"
			ePPA, //@"PPA"
			ePPD, //@"PPD"
			Invalid = -1
		}
		#endregion

	}

}

#pragma warning restore 1591
