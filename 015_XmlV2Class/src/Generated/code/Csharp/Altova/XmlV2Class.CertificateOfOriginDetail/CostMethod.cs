/*
 * Wraps an XML node that holds one of two enumerated values, eNC or eNO, and exposes the type's
 * schema metadata.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Attached_Documents
{
	public class CostMethod : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eNC = 0,
			eNO = 1,
			/// <summary>
			/// Invalid is -1, so it stays apart from the values 0 and 1.
			/// </summary>
			Invalid = -1,
		};


		public CostMethod (XmlNode init) : base(init)
		{
			
			InstantiateMembers ();
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			 get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_CostMethod]); }
		}
	
		void InstantiateMembers()
		{
		}

	}

}
