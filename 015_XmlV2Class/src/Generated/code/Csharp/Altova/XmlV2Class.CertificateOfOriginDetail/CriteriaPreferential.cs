/*
 * Wraps an XML node that holds one of seven single-letter enumerated values and exposes the type's
 * schema metadata.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Attached_Documents
{
	public class CriteriaPreferential : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eA = 0,
			eB = 1,
			eC = 2,
			eD = 3,
			eE = 4,
			eF = 5,
			eG = 6,
			/// <summary>
			/// Invalid is -1, outside the 0 to 6 range of the letter values eA through eG.
			/// </summary>
			Invalid = -1,
		};


		public CriteriaPreferential (XmlNode init) : base(init)
		{
			
			InstantiateMembers ();
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			 get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_CriteriaPreferential]); }
		}
	
		void InstantiateMembers()
		{
		}

	}

}
