using System;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Purchase_Order
{
	/// <summary>
	/// An Altova generated class that represents the ServiceType simple type.
	/// </summary>
	public class ServiceType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Gets a static instance of the <see cref="SimpleType"/> metadata
		/// class that describes this type and can be used for RTTI-like 
		/// (Run-Time Type Information) purposes, e.g. in Altova MapForce.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}
		
		/// <summary>
		/// Client handlers should construct this class with an XmlNode.
		/// </summary>
		/// <param name="init">The underlying XmlNode that supports this instance.</param>
		public ServiceType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Altova code for instantiating all members (elements and attributes) declared in this class.
		/// Private members are initialized, XmlNode members are set to null, and all others to empty.
		/// </summary>
		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eTRANSPORT, // "TRANSPORT"
			eCUSTOMS, // "CUSTOMS"
			eSTORAGE, // "STORAGE"
			eINSURANCE, // "INSURANCE"
			eFINANCIAL, // "FINANCIAL"
			eOTHER, // "OTHER"
			Invalid = -1
		}
	}
}
