/*
 * Wraps an XML node that holds one of four enumerated result values and exposes the type's schema
 * metadata.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Attached_Documents
{
	public class LogMessage : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eERROR = 0,
			eOK = 1,
			eUSER_PASSWORD_NOT_AUTHORIZED = 2,
			eXML_NOT_VALID = 3,
			/// <summary>
			/// Invalid is -1, outside the 0 to 3 range of eERROR through eXML_NOT_VALID.
			/// </summary>
			Invalid = -1,
		};


		public LogMessage (XmlNode init) : base(init)
		{
			
			InstantiateMembers ();
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			 // Builds a new SimpleType from the binder's Types entry for LogMessage each time it
			 // is read.
			 get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_LogMessage]); }
		}
	
		void InstantiateMembers()
		{
		}

	}

}
