/*
 * Wraps a node of the UpdateType simple type. Its descriptor comes from StaticInfo, which is built
 * anew from the binder on every read.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Transport_Document_Container
{
	public class UpdateType : Altova.Xml.TypeBase
	{
		#region Base XML class

		public UpdateType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_UpdateType]); } }
		#endregion

		/// <summary>
		/// Four members at ordinals 0 to 3; Invalid is -1.
		/// </summary>
		public enum EnumValues {
			eException = 0,
			eTransaction = 1,
			eCoworkers = 2,
			eBusiness_Network = 3,
			Invalid = -1
		}
	}
}
