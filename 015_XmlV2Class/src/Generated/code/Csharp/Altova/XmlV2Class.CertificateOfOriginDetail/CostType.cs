/*
 * Wraps an XML node that holds one of two enumerated values, ePER or eFLAT, and exposes the type's
 * schema metadata.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Attached_Documents
{
	public class CostType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			ePER = 0,
			eFLAT = 1,
			Invalid = -1,
		};


		public CostType (XmlNode init) : base(init)
		{
			
			InstantiateMembers ();
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			 // Looks up the Types entry at _altova_ti_altova_CostType on each call and wraps it in
			 // a new SimpleType.
			 get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_CostType]); }
		}
	
		void InstantiateMembers()
		{
		}

	}

}
