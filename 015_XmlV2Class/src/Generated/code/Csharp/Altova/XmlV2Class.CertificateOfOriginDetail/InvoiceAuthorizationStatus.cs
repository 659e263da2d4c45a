/*
 * Wraps an XML node that holds one of three enumerated values: eAUTHORIZED, eREJECTED or ePENDING.
 * It also exposes the type's schema metadata.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Attached_Documents
{
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eAUTHORIZED = 0,
			eREJECTED = 1,
			ePENDING = 2,
			Invalid = -1,
		};


		/// <summary>
		/// Passes the node to TypeBase, then calls InstantiateMembers, which has an empty body.
		/// </summary>
		public InvoiceAuthorizationStatus (XmlNode init) : base(init)
		{
			
			InstantiateMembers ();
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			 get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]); }
		}
	
		void InstantiateMembers()
		{
		}

	}

}
