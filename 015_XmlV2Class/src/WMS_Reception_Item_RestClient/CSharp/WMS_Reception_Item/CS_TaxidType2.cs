/*
 * Wraps an XML node as a simple-type value, offering only construction and a StaticInfo accessor
 * for its schema metadata.
 */
using System.Xml;
using Altova;
using Altova.Xml;
using Altova.Zip;
using Altova.Net;

namespace XmlV2Class.WMS_Reception_Item
{
	public class TaxidType2 : Altova.Xml.TypeBase
	{
		#region Static Members
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Each call wraps the binder's type entry in a new SimpleType object.
			get {return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_TaxidType2]);}
		}
		#endregion
		#region Construction
		public TaxidType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Construction
	}
}
