/*
 * Wraps an XML node as a schema simple type; StaticInfo reads its metadata from the shared binder.
 */
using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class.Container_Type
{
	public class MeasureType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_MeasureType]); }
		}
		
		public MeasureType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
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
			/// <summary>
			/// Values follow declaration order, not name order: eDISTANCE is 0, eLENGTH 4, eCHARTER
			/// 9; Invalid is -1.
			/// </summary>
			Invalid = -1
		}
	}
}
