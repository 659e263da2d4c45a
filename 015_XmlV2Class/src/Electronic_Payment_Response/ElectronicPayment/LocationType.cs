/*
 * Wraps a node for a simple value; instantiateMembers is empty.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.ElectronicPayment
{
	public class LocationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_LocationType]); } }

		
		public LocationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		void instantiateMembers()
		{
		}
		/// <summary>
		/// Nine values at positions 0 to 8 in declaration order; Invalid is -1.
		/// </summary>
		public enum EnumValues { eFOR = 0, eCOM = 1, eWDC = 2, eCBW = 3, eMIX = 4, eTCL = 5, eCLI = 6, eSUP = 7, eCUS = 8, Invalid = -1 }
	}
}
