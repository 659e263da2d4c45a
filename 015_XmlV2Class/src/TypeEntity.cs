/*
 * Wraps a node of the TypeEntity simple type, which has no member accessors, and lists its allowed
 * values in EnumValues.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Transport_Document_Container
{
	public class TypeEntity : Altova.Xml.TypeBase
	{
		#region Base XML class

		public TypeEntity(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_TypeEntity]); } }
		#endregion

		/// <summary>
		/// Seven members with ordinals 0 to 6, plus Invalid at -1.
		/// </summary>
		public enum EnumValues {
			eCUSTOM_BROKER = 0,
			eWAREHOUSE = 1,
			eSUPPLIER = 2,
			eCUSTOMER = 3,
			eCOMPANY = 4,
			eINSURANCE_COMPANY = 5,
			eCARRIER = 6,
			Invalid = -1
		}
	}
}
