/*
 * Wraps an XmlNode as a schema-bound simple type and exposes a table of allowed values; two such
 * types share the pattern: a static metadata property that looks up the type's entry in the binder
 * table, a node-wrapping constructor, and a nested enum.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Altova;
using Altova.Xml;
using Altova.Types;
using Altova.Xsd;

#pragma warning disable 1591

namespace XmlV2Class.GoodsTransferProof
{
	public class LogMessage : Altova.Xml.TypeBase
	{
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// A new SimpleType wrapper is built on every read; nothing is cached.
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_LogMessage]);
			}
		}

		public LogMessage(XmlNode init) : base(init)
		{
			  // instantiateMembers is empty here, so construction only hands the node to the base.
			  instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Enumeration LogMessage_EnumValues
		public enum EnumValues
		{
			/// <summary>
			/// Members without explicit values number from 0 in declaration order, so eERROR is 0
			/// and eXML_NOT_VALID is 3.
			/// </summary>
			eERROR /*ERROR*/,
			eOK /*OK*/,
			eUSER_PASSWORD_NOT_AUTHORIZED /*USER_PASSWORD_NOT_AUTHORIZED*/,
			eXML_NOT_VALID /*XML_NOT_VALID*/,
			/// <summary>
			/// Set to -1, outside the 0 to 3 range of the listed values.
			/// </summary>
			Invalid = -1,
		}
		#endregion // Enumeration LogMessage_EnumValues
	}
}
namespace XmlV2Class.GoodsTransferProof
{
	public class MeasureType : Altova.Xml.TypeBase
	{
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_MeasureType]);
			}
		}

		public MeasureType(XmlNode init) : base(init)
		{
			  instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Enumeration MeasureType_EnumValues
		public enum EnumValues
		{
			eDISTANCE /*DISTANCE*/,
			eWEIGHT /*WEIGHT*/,
			eVOLUME /*VOLUME*/,
			eOTHERS /*OTHERS*/,
			eLENGTH /*LENGTH*/,
			eTIME /*TIME*/,
			eCAPACITY /*CAPACITY*/,
			eSURFACE /*SURFACE*/,
			eFULL_EQUIPMENT /*FULL_EQUIPMENT*/,
			eCHARTER /*CHARTER*/,
			/// <summary>
			/// Set to -1, outside the 0 to 9 range that eDISTANCE through eCHARTER take.
			/// </summary>
			Invalid = -1,
		}
		#endregion // Enumeration MeasureType_EnumValues
	}
}
