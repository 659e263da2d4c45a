/*
 * Wraps an XML node as a simple type whose enum holds eREUSABLE at 0 and eDISPOSABLE at 1, with
 * Invalid at -1 below that range; StaticInfo builds new metadata from the shared binder each time.
 */
using Altova.Xml;

namespace XmlV2Class.Milestone
{
	public class PackageUseType : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_PackageUseType]);
			}
		}
		public enum EnumValues
		{
			eREUSABLE = 0,
			eDISPOSABLE = 1,
			Invalid = -1
		}


		#region Constructors
		public PackageUseType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors

		private void instantiateMembers()
		{

		}
	}
}
