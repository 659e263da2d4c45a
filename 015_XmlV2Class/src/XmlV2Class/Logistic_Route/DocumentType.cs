/*
 * Wraps an XML node holding a value of the schema simple type DocumentType, with no attributes or
 * child members to set up. StaticInfo takes its metadata from the shared binder, and EnumValues
 * lists the sixteen allowed codes.
 */
using System;
using System.Xml;
using System.Resources;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Logistic_Route
{
	public class DocumentType : Altova.Xml.TypeBase
	{
		#region Static Accessors for Schema Type Logistic_Route:DocumentType

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(XmlV2Class.Logistic_Route.Logistic_Route_TypeInfo.binder.Types[XmlV2Class.Logistic_Route.Logistic_Route_TypeInfo._altova_ti_altova_DocumentType]);
			}
		}

		#endregion // Static Accessors for Schema Type Logistic_Route:DocumentType

		#region Constructors

		public DocumentType(System.Xml.XmlNode init) : base(init)
		{
			InstantiateMembers();
		}

		private void InstantiateMembers()
		{
		}

		#endregion // Constructors

		#region Enum accessor class

		public enum EnumValues : int
		{
			ePQU,
			eLPO,
			ePOR,
			ePRE,
			eMMI,
			ePIN,
			eTDO,
			eCRE,
			eYRE,
			eWRE,
			eLBI,
			eGALDARIO,
			eCOR,
			eSOR,
			eSEI,
			eSER,
			/// <summary>
			/// The codes are numbered 0 through 15 in declaration order, so reordering them changes
			/// their values; Invalid sits at -1, outside that range.
			/// </summary>
			Invalid = -1
		};

		#endregion // Enum accessor class
	}
}
