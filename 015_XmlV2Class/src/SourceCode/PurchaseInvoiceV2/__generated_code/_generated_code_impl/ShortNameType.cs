namespace XmlV2Class.Purchase_Invoice
{
	public class ShortNameType : Altova.Xml.TypeBase
	{
		// static member returning a meta-info object about this class
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_ShortNameType]); }
		}

		public ShortNameType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		void instantiateMembers()  // instantiate members
		{
		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current { get { return new ShortNameType((System.Xml.XmlNode)InnerCurrent); } }
		}


		// the content of an element or type can either be a string or a complex type, not both

		/// <summary>
		/// Simple content wrapper methods
		/// </summary>
		
		// direct access methods for simple content


		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo info = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, info);
			}
			set
			{
				Altova.TypeInfo.MemberInfo info = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
			}
		}
	}
}
