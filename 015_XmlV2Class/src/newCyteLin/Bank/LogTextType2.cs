namespace XmlV2Class.Bank
{
	/// <summary>
	/// <para>Der XML-Schema-Simpletyp 'LogTextType2' hat folgende Eigenschaften :</para>
	/// <para>- Facetten			: pattern minLength maxLength </para>
	/// <para>--Facete-- : pattern minLength maxLength:</para>
	/// <para>	Zeichen - Facette - ^[0-9a-zA-ZÄÖÜäüöß\!\@\#\$%\^\&amp;\*\(\)\_\+\ -\{\}\[\]\:\;\"\,\.\/\?\|]*</para>
	/// <para>- Inhalt ist einfaxhe Zeichenfolge</para>
	/// <para>Der Basistypknoten ist : xsd.simpleType:xsd:string</para>
	///	<para>----- Attribut LogTextType2, benutzt von:</para>
	///	<para>----- Attribut LogMessageType</para>
	/// </summary>
	public class LogTextType2 : Altova.Xml.TypeBase
	{
		/// <summary>Statische Instanz vom Typ SimpleType, die Datenzugriff auf den Schematyp ermöglicht.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_LogTextType2]);
			}
		}
		
		public LogTextType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
}
