/*
 * Wraps an XML node that holds one of five operation codes. StaticInfo looks up this type in the
 * binder's table on each read, and the constructor's member setup creates nothing.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.WMS_Reception
{
	public class OperationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( WMS_Reception.WMS_Reception_TypeInfo.binder.Types[ WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_OperationType ] );
			}
		}

		public OperationType( XmlNode init ) : base( init )
		{ instantiateMembers(); }

		private void instantiateMembers()
		{
		}

		public enum EnumValues {
			eI = 0,
			eE = 1,
			eVN = 2,
			eCN = 3,
			eCU = 4,
			Invalid = -1
		}
	}
}
