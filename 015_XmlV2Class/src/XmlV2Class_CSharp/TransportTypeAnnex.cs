/*
 * Wraps an XmlNode as a simple type. StaticInfo resolves its own index in the binder's type table,
 * and a new SimpleType is made on each read. The constructor binds no members.
 */
using System.Xml;

namespace XmlV2Class.MaterialStructureActual
{
	public class TransportTypeAnnex : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_TransportTypeAnnex]);
			}
		}

		public TransportTypeAnnex(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// The values run from 0 to 7, and Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			  e1 = 0
			, e2 = 1
			, e3 = 2
			, e4 = 3
			, e5 = 4
			, e6 = 5
			, e7 = 6
			, e8 = 7
			, Invalid = -1
		}
	}
}
