/*
 * Represents the TransportServiceType simple type as a wrapper with no member accessors.
 * EnumValues gives the 0-based ordinals used by the ServiceType2 enum view.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Transport_Document_Container
{
	public class TransportServiceType : Altova.Xml.TypeBase
	{
		#region Base XML class

		public TransportServiceType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_TransportServiceType]); } }
		#endregion

		public enum EnumValues {
			eCOA = 0,
			eCOB = 1,
			eREG = 2,
			eNOR = 3,
			eIAT = 4,
			eFLA = 5,
			eNOR2 = 6,
			eIMP = 7,
			Invalid = -1
		}
	}
}
