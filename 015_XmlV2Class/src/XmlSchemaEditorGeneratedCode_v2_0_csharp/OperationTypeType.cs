/*
 * Carries a simple type's metadata and its two enumerated values. SAAIValuesType2's OperationType2
 * attribute maps e1 and e2 to facets 0 and 1.
 */
using System.Xml;
using Altova.Xml;
using Altova.TypeInfo;


namespace XmlV2Class.SAAI
{
	public class OperationTypeType  :  Altova.Xml.TypeBase 
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_OperationTypeType]);
			}
		}

		public OperationTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		public enum EnumValues  {e1 = 0, e2 = 1, Invalid = -1}

	}

}
