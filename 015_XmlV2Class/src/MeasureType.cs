/*
 * Wraps an XML node holding a MeasureType value. StaticInfo returns a new SimpleType over this
 * type's entry in Service_TypeInfo.binder.Types.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;



namespace XmlV2Class.Service
{
	///<summary>Info for type MeasureType.</summary>
	public class MeasureType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_MeasureType]);}
		}
		
		/// <summary>
		/// Numbering runs from eDISTANCE at 0 to eCHARTER at 9; Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eDISTANCE,
			eWEIGHT,
			eVOLUME,
			eOTHERS,
			eLENGTH,
			eTIME,
			eCAPACITY,
			eSURFACE,
			eFULL_EQUIPMENT,
			eCHARTER,
			Invalid = -1,
		}
		
		public MeasureType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
