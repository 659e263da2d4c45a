/*
 * Wraps an XML node holding a PaymentType value. StaticInfo returns a new SimpleType over this
 * type's entry in Service_TypeInfo.binder.Types.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;



namespace XmlV2Class.Service
{
	///<summary>Info for type PaymentType.</summary>
	public class PaymentType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_PaymentType]);}
		}
		
		/// <summary>
		/// eP is 0, eC is 1, and Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eP,
			eC,
			Invalid = -1,
		}
		
		public PaymentType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
