/*
 * Wraps a node of the LocationType simple type. Per C# numbering, the listed codes count up from
 * 0, and Invalid is pinned at -1 so it cannot collide with them.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using Altova.Xml;

namespace XmlV2Class.Purchase_Invoice

{
    public class LocationType : Altova.Xml.TypeBase
    {
        public enum EnumValues
        {
            eFOR,
            eCOM,
            eWDC,
            eCBW,
            eMIX,
            eTCL,
            eCLI,
            eSUP,
            eCUS,
            Invalid=-1
        }
        	public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_LocationType]);
			}
		}

		public LocationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// The type has no attribute members, so there is nothing to create here.
		/// </summary>
		private void instantiateMembers()
		{
		}
    }
}
