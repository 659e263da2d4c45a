/*
 * Wraps an XmlNode as a simple schema type with three enumeration members; StaticInfo indexes
 * binder.Types by this type's own constant.
 */
using System.Xml;
using Altova.Xml;
using Altova;

namespace XmlV2Class.Transaction
{
	public class ServiceClassification : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Each read builds a new SimpleType over the same binder entry.
				return new Altova.Xml.Meta.SimpleType(Transaction.Transaction_TypeInfo.binder.Types[Transaction.Transaction_TypeInfo._altova_ti_altova_ServiceClassification]);
			}
		}
		
		public ServiceClassification(XmlNode init) : base(init)
		{
		
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}

		public enum  EnumValues
		{
			eTAXES,
			eFEES,
			eOTHER,
			Invalid = -1
		}
	}
}
