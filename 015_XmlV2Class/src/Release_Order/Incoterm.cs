/*
 * Wraps an XML node as a simple schema type whose permitted values EnumValues lists, with metadata
 * taken from the shared Release_Order_TypeInfo binder at this type's index.
 */
using System.Xml;
using gl=Altova.Xml;
using System.Numerics;
using xl=Altova.Types;

namespace XmlV2Class.Release_Order
{
	public class Incoterm : Altova.Xml.TypeBase
	{
		new public static gl::Meta.SimpleType StaticInfo
		{
			// Each get builds a new SimpleType over the binder entry rather than caching one, so
			// callers should not rely on getting the same instance twice.
			get {
				return new gl::Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_Incoterm]);
			}
		}
	
		public Incoterm(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		

		private void instantiateMembers()
		{
		}
	


		/// <summary>Enumeration type to use for the enumeration tabSuggest64594608</summary>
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
		}
	
	} // IncotermType
} // Release_Order namespace
