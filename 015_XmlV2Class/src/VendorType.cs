/*
 * Wraps a node of the VendorType simple type with no member accessors. Its allowed values are
 * listed as EnumValues.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Transport_Document_Container
{
	public class VendorType : Altova.Xml.TypeBase
	{
		#region Base XML class

		public VendorType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_VendorType]); } }
		#endregion

		/// <summary>
		/// Two members at ordinals 0 and 1, plus Invalid at -1.
		/// </summary>
		public enum EnumValues {
			eNational = 0,
			eInternational = 1,
			Invalid = -1
		}
	}
}
