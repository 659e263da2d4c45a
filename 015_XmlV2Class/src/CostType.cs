/*
 * Wraps an XML node holding a CostType value. StaticInfo looks up this type's metadata in
 * Service_TypeInfo.binder.Types and wraps it anew on every call.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;



namespace XmlV2Class.Service
{
	///<summary>Info for type CostType.</summary>
	public class CostType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_CostType]);}
		}
		
		/// <summary>
		/// ePER is 0, eFLAT is 1, and Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			ePER,
			eFLAT,
			Invalid = -1,
		}
		
		public CostType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
