/*
 * Gives string access to the content of a wrapped XML node: the Value getter and setter both fetch
 * the same member entry from the binder and pass it with Node to the tree operations. Enumerator
 * adapts a plain IEnumerator of nodes so each item comes back as a CorporateNumberType.
 */
using System.Collections;

namespace XmlV2Class.Logistic_Invoice
{
	public class CorporateNumberType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_CorporateNumberType]); }
		}

		public CorporateNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}


		/// <summary>
		/// Both accessors resolve the member entry on every call rather than caching it.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo info = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, info);
			}
			set
			{
				Altova.TypeInfo.MemberInfo info = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
			}
		}

		// Enumerator type for CorporateNumberType
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new CorporateNumberType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}

}
