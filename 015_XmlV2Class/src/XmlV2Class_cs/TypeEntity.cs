/*
 * Wraps an XML node as a simple enumerated value whose seven codes take positions 0 to 6.
 * `Invalid` is -1, and `instantiateMembers` is empty because the type has no attributes or child
 * elements.
 */
using System.Xml;

namespace XmlV2Class.Yard_Reception_InOut
{
	public class TypeEntity : Altova.Xml.TypeBase
	{
		public enum EnumValues : int
		{
			eCUSTOM_BROKER,
			eWAREHOUSE,
			eSUPPLIER,
			eCUSTOMER,
			eCOMPANY,
			eINSURANCE_COMPANY,
			eCARRIER,
			Invalid = -1,
		}

        public static Altova.Xml.Meta.SimpleType StaticInfo
        {
            get
            {
                return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_TypeEntity]);
            }
        }
		public TypeEntity(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
