/*
 * Wraps an XML node holding a ReceptionCondition value. StaticInfo returns a new SimpleType over
 * this type's entry in Service_TypeInfo.binder.Types.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;



namespace XmlV2Class.Service
{
	///<summary>Info for type ReceptionCondition.</summary>
	public class ReceptionCondition : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_ReceptionCondition]);}
		}
		
		/// <summary>
		/// eGOOD is 0, eBAD is 1, and Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eGOOD,
			eBAD,
			Invalid = -1,
		}
		
		public ReceptionCondition(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
