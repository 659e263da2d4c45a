/*
 * Wraps an XML node holding a ReleaseOrderType value. StaticInfo returns a new SimpleType over
 * this type's entry in Service_TypeInfo.binder.Types.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;



namespace XmlV2Class.Service
{
	///<summary>Info for type ReleaseOrderType.</summary>
	public class ReleaseOrderType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_ReleaseOrderType]);}
		}
		
		/// <summary>
		/// ePurchase_Release is 0 and eReshipment_Release is 2; Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			ePurchase_Release,
			eSales_Release,
			eReshipment_Release,
			Invalid = -1,
		}
		
		public ReleaseOrderType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
