namespace XmlV2Class.Bank
{
	/// <summary>
	/// <para>Der XML-Schema-Komplextyp 'LogMessageType' hat folgende Eigenschaften :</para>
	/// <para>- Inhaltstyp : einfacher Textinhalt</para>
	/// <para>- Mixed-Content : einfacher Textinhalt ohne Elementkindknoten</para>
	/// <para>- Basistyp : Bank:LogTextType</para>
	/// <para>- Facetten			: pattern minLength maxLength </para>
	/// <para>--Facete-- : pattern= "ERROR"  : wert 'ERROR' des Pattern :</para>
	/// <para>	Zeichen - Facette - ^ERROR$</para>
	/// <para>--Facete-- : pattern= "OK"  : wert 'OK' des Pattern :</para>
	/// <para>	Zeichen - Facette - ^OK$</para>
	/// <para>--Facete-- : pattern= "USER_PASSWORD_NOT_AUTHORIZED"  : wert 'USER_PASSWORD_NOT_AUTHORIZED' des Pattern :</para>
	/// <para>	Zeichen - Facette - ^USER_PASSWORD_NOT_AUTHORIZED$</para>
	/// <para>--Facete-- : pattern= "XML_NOT_VALID"  : wert 'XML_NOT_VALID' des Pattern :</para>
	/// <para>	Zeichen - Facette - ^XML_NOT_VALID$</para>
	/// <para>Inhalt ist einfaxhe Zeichenfolge</para>
	/// <para>Der Basistypknoten ist : xsd.simpleType:xsd:string</para>
	///	<para>----- Komplextypelement LogMessageType, benutzt von:</para>
	///	<para>----- Komplextypelement BankLogType</para>
	/// <para>Der generierte Name wird von einer der folgenden Eigenschaften genommen, je nach Vorhandensein :</para>
	/// <para>*) _xsd.complexType:xsd:simpleType</para>
	/// </summary>
	public class LogMessageType : Altova.Xml.TypeBase
	{
		/// <summary>Statische Instanz vom Typ ComplexType, die Datenzugriff auf den Schematyp ermöglicht.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_LogMessageType]);
			}
		}
		
		public LogMessageType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		public enum EnumValues : int
		{
			eERROR,
			eOK,
			eUSER_PASSWORD_NOT_AUTHORIZED,
			eXML_NOT_VALID,
			Invalid = -1
		}
		
		/// <summary>Ruft den Wert des Atombaums ab oder legt ihn fest. Der Wert muss eine Konstante sein, die von
		/// folgender Aufzählung abgeleitet ist :</summary>
		public LogMessageType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo info = Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				return (LogMessageType.EnumValues)GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Node, info), 0, 4);
			}
			set
			{
				Altova.TypeInfo.MemberInfo info = Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				if ((int)value >= 0 && (int)value < 4)
					Altova.Xml.XmlTreeOperations.SetValue(Node, info, info.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		
		/// <summary>Ruft den Wert des Atombaums ab oder legt ihn fest.</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo info = Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, info);
			}
			set
			{
				Altova.TypeInfo.MemberInfo info = Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
			}
		}
		
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage", ""));
		}
		
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new LogMessageType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
}
