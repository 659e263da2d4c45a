/*
 * Wraps an XML node as a simple schema type, exposing binder metadata through StaticInfo and its
 * four permitted values through EnumValues.
 */
using System.Xml;
using gl=Altova.Xml;
using System.Numerics;
using xl=Altova.Types;

namespace XmlV2Class.Release_Order
{
	public class LogMessage : Altova.Xml.TypeBase
	{
		new public static gl::Meta.SimpleType StaticInfo
		{
			get {
				// The index constant picks this type's entry in binder.Types; a wrong constant
				// would silently return another type's metadata.
				return new gl::Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_LogMessage]);
			}
		}
	
		public LogMessage(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		

		private void instantiateMembers()
		{
		}
	


		/// <summary>Enumeration type to use for the enumeration tabSuggest64658784</summary>
		public enum EnumValues
		{
			eERROR,
			eOK,
			eUSER_PASSWORD_NOT_AUTHORIZED,
			eXML_NOT_VALID,
			
			Invalid = -1
		}
	
	} // LogMessageType
} // Release_Order namespace
