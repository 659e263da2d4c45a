namespace XmlV2Class.Bank
{
	/// <summary>
	/// <para>Der XML-Schema-Komplextyp 'LogTextType' hat folgende Eigenschaften :</para>
	/// <para>- Inhaltstyp : einfacher Textinhalt</para>
	/// <para>- Mixed-Content : einfacher Textinhalt ohne Elementkindknoten</para>
	/// <para>Inhalt ist einfaxhe Zeichenfolge</para>
	/// <para>Der Basistypknoten ist : xsd.simpleType:xsd:string</para>
	///	<para>----- Komplextypelement LogTextType, benutzt von:</para>
	///	<para>----- Komplextypelement LogMessageType</para>
	/// <para>Der generierte Name wird von einer der folgenden Eigenschaften genommen, je nach Vorhandensein :</para>
	/// <para>*) _xsd.complexType:xsd:simpleType</para>
	/// </summary>
	public class LogTextType : Altova.Xml.TypeBase
	{
		/// <summary>Statische Instanz vom Typ ComplexType, die Datenzugriff auf den Schematyp ermöglicht.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_LogTextType]);
			}
		}
		
		public LogTextType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		/// <summary>Ruft den Wert des Atombaums ab oder legt ihn fest.</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo info = Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, info);
			}
			set
			{
				Altova.TypeInfo.MemberInfo info = Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
			}
		}
		
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new LogTextType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
}
