/*
 * Wraps a node of the UsageType simple type. It has no member accessors, and its allowed values
 * are listed as EnumValues.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Transport_Document_Container
{
	public class UsageType : Altova.Xml.TypeBase
	{
		#region Base XML class

		public UsageType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_UsageType]); } }
		#endregion

		/// <summary>
		/// Four members at ordinals 0 to 3; Invalid is -1.
		/// </summary>
		public enum EnumValues {
			eDISTANCE = 0,
			eWEIGHT = 1,
			eFULL_EQUIPMENT = 2,
			eCHARTER = 3,
			Invalid = -1
		}
	}
}
