/*
 * Wraps an XML node that holds one value of an enumerated simple type, with ten allowed values in
 * EnumValues and schema metadata in StaticInfo.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Attached_Documents
{
	public class MeasureType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eDISTANCE = 0,
			eWEIGHT = 1,
			eVOLUME = 2,
			eOTHERS = 3,
			eLENGTH = 4,
			eTIME = 5,
			eCAPACITY = 6,
			eSURFACE = 7,
			eFULL_EQUIPMENT = 8,
			eCHARTER = 9,
			/// <summary>
			/// Invalid is -1, outside the 0 to 9 range of the listed values.
			/// </summary>
			Invalid = -1,
		};


		public MeasureType (XmlNode init) : base(init)
		{
			
			InstantiateMembers ();
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			 // Each read wraps the Types entry at _altova_ti_altova_MeasureType in a new
			 // SimpleType.
			 get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_MeasureType]); }
		}
	
		void InstantiateMembers()
		{
		}

	}

}
