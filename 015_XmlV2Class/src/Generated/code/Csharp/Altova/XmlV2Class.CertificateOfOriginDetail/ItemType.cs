/*
 * Wraps an XML node that holds one of two enumerated values, eP or eM, and exposes the type's
 * schema metadata.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Attached_Documents
{
	public class ItemType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eP = 0,
			eM = 1,
			Invalid = -1,
		};


		public ItemType (XmlNode init) : base(init)
		{
			
			InstantiateMembers ();
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			 // Returns a new SimpleType built from the Types entry at _altova_ti_altova_ItemType
			 // on each read.
			 get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_ItemType]); }
		}
	
		void InstantiateMembers()
		{
		}

	}

}
