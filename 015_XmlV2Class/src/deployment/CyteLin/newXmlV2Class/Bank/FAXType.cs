namespace XmlV2Class.Bank
{
	/// <summary>
	/// <para>Der XML-Schema-Simpletyp 'FAXType' hat folgende Eigenschaften :</para>
	/// <para>- Facetten			: pattern minLength maxLength </para>
	/// <para>- Inhalt ist einfaxhe Zeichenfolge</para>
	/// <para>Der Basistypknoten ist : xsd.simpleType:xsd:string</para>
	/// <para>Anmerkung :</para>
	/// <para>Der tatsächliche Wert wird zur Laufzeit verarbeitet.</para>
	///	<para>----- Attribut FAXType, benutzt von:</para>
	///	<para>----- Attribut BankType</para>
	/// </summary>
	public class FAXType : Altova.Xml.TypeBase
	{
		/// <summary>Statische Instanz vom Typ SimpleType, die Datenzugriff auf den Schematyp ermöglicht.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_FAXType]);
			}
		}
		
		public FAXType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
}
