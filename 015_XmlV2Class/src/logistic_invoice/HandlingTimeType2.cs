/*
 * Wraps a single XmlNode and adds no accessor; StaticInfo constructs a fresh SimpleType from
 * Logistic_Invoice_TypeInfo.binder.Types on every read.
 */
using System.Xml;
using Altova;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Logistic_Invoice
{
	public class HandlingTimeType2 : Altova.Xml.TypeBase
	{
		public HandlingTimeType2(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_HandlingTimeType2]);
			}
		}
		


	}
}
