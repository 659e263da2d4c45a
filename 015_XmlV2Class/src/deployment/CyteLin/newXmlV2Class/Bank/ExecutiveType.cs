namespace XmlV2Class.Bank
{
	/// <summary>
	/// <para>Der XML-Schema-Simpletyp 'ExecutiveType' hat folgende Eigenschaften :</para>
	/// <para>- Basis aus zugeordnetem Text 'string'</para>
	/// <para>- Inhalt ist einfaxhe Zeichenfolge</para>
	/// <para>Der Basistypknoten ist : xsd.simpleType:xsd:string</para>
	/// <para>Aufzählung : xsd.restriction:xsd:simpleType</para>
	///	<para>----- Attribut ExecutiveType, benutzt von:</para>
	///	<para>----- Attribut BankType</para>
	/// </summary>
	public class ExecutiveType : Altova.Xml.TypeBase
	{
		/// <summary>Statische Instanz vom Typ SimpleType, die Datenzugriff auf den Schematyp ermöglicht.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_ExecutiveType]);
			}
		}
		
		public ExecutiveType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
}
