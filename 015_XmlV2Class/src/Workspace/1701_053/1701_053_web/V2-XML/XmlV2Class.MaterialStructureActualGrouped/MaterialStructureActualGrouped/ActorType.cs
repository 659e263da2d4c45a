/*
 * Wraps an XML node as a simple type with three enumerated values and exposes its type descriptor
 * from the shared binder.
 */
using Altova.Xml;


namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class ActorType : Altova.Xml.TypeBase
	{
		public ActorType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }


public static Altova.Xml.Meta.SimpleType StaticInfo
{
    get
    {
        return new Altova.Xml.Meta.SimpleType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_ActorType]);
    }
}



    	private void instantiateMembers()
    	{
    	}



		/// <summary>
		/// Ordinals run from 0 to 2, and Invalid sits at -1, outside that range.
		/// </summary>
		public enum EnumValues { e1 = 0, e2 = 1, e3 = 2, Invalid = -1 };



	}
}
