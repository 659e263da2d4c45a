/*
 * Wraps an XML node holding an OwnType value. StaticInfo returns a new SimpleType over this type's
 * entry in Service_TypeInfo.binder.Types.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;



namespace XmlV2Class.Service
{
	///<summary>Info for type OwnType.</summary>
	public class OwnType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_OwnType]);}
		}
		
		/// <summary>
		/// eOwn is 0, eThird_Parties is 1, and Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eOwn,
			eThird_Parties,
			Invalid = -1,
		}
		
		public OwnType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
