/*
 * Wraps an XML node as a two-value simple type, eNational at 0 and eInternational at 1, with
 * Invalid at -1; StaticInfo builds a new SimpleType from the shared binder on each read.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class VendorType : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_VendorType]);
			}
		}
		public enum EnumValues
		{
			eNational = 0,
			eInternational = 1,
			Invalid = -1
		}


		#region Constructors
		public VendorType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
