/*
 * Wraps an XML node that holds one of three enumerated values: eACTIVE, eCLOSED or eCANCELED. It
 * also exposes the type's schema metadata.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Attached_Documents
{
	public class InvoiceStatus : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eACTIVE = 0,
			eCLOSED = 1,
			eCANCELED = 2,
			Invalid = -1,
		};


		public InvoiceStatus (XmlNode init) : base(init)
		{
			
			InstantiateMembers ();
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			 // Wraps the binder's Types entry for InvoiceStatus in a new SimpleType on every read.
			 get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_InvoiceStatus]); }
		}
	
		void InstantiateMembers()
		{
		}

	}

}
