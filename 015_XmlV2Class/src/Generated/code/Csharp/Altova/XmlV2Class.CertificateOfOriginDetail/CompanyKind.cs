/*
 * Wraps an XML node that holds one value of an enumerated simple type and exposes its allowed
 * values and schema metadata.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Attached_Documents
{
	public class CompanyKind : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			ePRODUCER = 0,
			eSERVICES = 1,
			eTRADER = 2,
			eTRADER_PRODUCER = 3,
			Invalid = -1,
		};


		/// <summary>
		/// Passes the node to TypeBase, then runs InstantiateMembers, whose body is empty.
		/// </summary>
		public CompanyKind (XmlNode init) : base(init)
		{
			
			InstantiateMembers ();
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			 get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_CompanyKind]); }
		}
	
		void InstantiateMembers()
		{
		}

	}

}
