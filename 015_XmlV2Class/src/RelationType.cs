/*
 * Wraps an XML node holding a RelationType value. StaticInfo returns a new SimpleType over this
 * type's entry in Service_TypeInfo.binder.Types.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;



namespace XmlV2Class.Service
{
	///<summary>Info for type RelationType.</summary>
	public class RelationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_RelationType]);}
		}
		
		/// <summary>
		/// eCLIENT is 0, eSUPPLIER is 1, and Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eCLIENT,
			eSUPPLIER,
			Invalid = -1,
		}
		
		public RelationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
