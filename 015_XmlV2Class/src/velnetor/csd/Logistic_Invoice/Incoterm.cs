/*
 * Wraps an XML node as a simple type restricted to nineteen coded values, and exposes that type's
 * metadata from the shared binder table.
 */
using Altova.Xml;
using Altova;

namespace XmlV2Class.Logistic_Invoice
{
	public class Incoterm : TypeBase
	{

		#region Instantiate Types

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// A fresh SimpleType is built on every read, so two reads give distinct wrapper
				// objects over the same binder entry.
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_Incoterm]);
			}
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
		
			/// <summary>
			/// Members run from 0 (eCFR) to 18 (ePPD) in declaration order, so Invalid at -1 never
			/// collides with them.
			/// </summary>
			Invalid = -1,
		}
#endregion
	}
}
