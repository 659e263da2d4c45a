namespace XmlV2Class.Bank
{
	/// <summary>
	/// <para>Der XML-Schema-Komplextyp 'BankAccountsType' hat folgende Eigenschaften :</para>
	/// <para>- Inhaltstyp : Elementinhalt</para>
	/// <para>- Mixed-Content : Elementinhalt ohne Text</para>
	/// <para>- Anzahl von Kindlement-Gruppen : 1</para>
	/// <para>- Qualifikation von Kindelementen : jede Kindelement hat das Namensraumpr鋚ix 'Bank'.</para>
	/// <para>- Kindelementgruppen : 1</para>
	/// <para>Der Inhalt ist eine (0, unbestimmt) Wiederholung der folgenden Elementkombination :</para>
	/// <para>Komplextypinhalt - a (0, unbestimmt) Wiederholung des folgenden Elements</para>
	/// <para>Inhalt als Knoten : Bank:BankAccount (Generiert durch Elementgruppe : xsd.complexType:BankAccountsType)</para>
	///	<para>----- Komplextypelement BankAccountsType, benutzt von:</para>
	///	<para>----- Komplextypelement BankType</para>
	/// <para>Attribute in der Familie "BankAccounts" :</para>
	/// <para>*) Gruppe : BankAccounts.AttributeGroup</para>
	/// <para>   Die generierte Klasse ist "BankAccountsType" mit dem Tag BankAccountsType.</para>
	/// <para>   Verfügbare Member :</para>
	/// <para>   - Inhalt			: BankAccounts.BankAccount</para>
	/// <para>----- Attribut BankAccountsType, benutzt von:</para>
	///	<para>----- Komplextypelement BanksType</para>
	/// </summary>
	public class BankAccountsType : Altova.Xml.TypeBase
	{
		/// <summary>Zugriff über Attribut "Company".</summary>
		public BankAccountsType.MemberAttribute_Company Company;
		
		/// <summary>Zugriff über Element "BankAccount".</summary>
		public BankAccountsType.MemberElement_BankAccount BankAccount;
		
		/// <summary>Statische Instanz vom Typ ComplexType, die Datenzugriff auf den Schematyp ermöglicht.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_BankAccountsType]);
			}
		}
		
		public BankAccountsType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			this.Company = new BankAccountsType.MemberAttribute_Company(this, Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_BankAccountsType_altova_Company]);
			this.BankAccount = new BankAccountsType.MemberElement_BankAccount(this, Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_BankAccountsType_altova_BankAccount]);
		}
		
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new BankAccountsType((System.Xml.XmlNode)InnerCurrent); } }
		}
		
		/// <summary>
		/// <para>Eigenschaft, die auf das Attribut 'Company' in der Schemadefinition zugreift.
		/// Das generierte Datenmodell ist : optional.</para>
		/// <para>Generiert durch Attribut : BankAccountsType.Company ( BankAccounts.AttributeGroup )</para>
		/// </summary>
		public class MemberAttribute_Company
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Company(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>Ruft den Wert des Atribut-Knotenbaums ab oder legt ihn fest.</summary>
			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			/// <summary>Fragt die Existenz des Attributknotenbaums ab.</summary>
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			/// <summary>Entfernt das Atribut-Objekt aus dem Datenbaum.</summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			/// <summary>Statische Instanz vom Typ Attribute, die Datenzugriff auf den Schematyp ermöglicht.</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// <para>Eigenschaft, die auf die Element-Kindknoten mit dem Namen "Bank:BankAccount" in der Schemadefinition 
		/// zugreift.</para>
		/// <para>Erstes Vorkommen : optional</para>
		/// <para>Letztes Vorkommen optional, unbestimmt Anzahl Vorkommen</para>
		/// <para>Das generierte Datenmodell ist : optional, wiederholbar.</para>
		/// <para>Generiert durch Element : BankAccountsType.BankAccount ( ElementGroup )</para>
		/// </summary>
		public class MemberElement_BankAccount : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_BankAccount(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Eigenschaft, die auf den Element-Kindknoten mit dem Namen "Bank:BankAccount" in der Schemadefinition zugreift.
			/// </summary>
			/// <param name="i">Index des zurückzugebenden Elements.</param>
			public BankAcountsType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			/// <summary>Gibt den Elementkindknoten mit dem Namen "Bank:BankAccount" in der Schemadefinition zurück.</summary>
			public BankAcountsType At(int index)
			{
				return new BankAcountsType(owner.GetElementAt(info, index));
			}
			
			/// <summary>Gibt das erste Vorkommen des Elementkindknoten mit dem Namen "Bank:BankAccount" in der Schemadefinition zurück.</summary>
			public BankAcountsType First
			{
				get
				{
					return new BankAcountsType(owner.GetElementFirst(info));
				}
			}
			
			/// <summary>Gibt das letzte Vorkommen des Elementkindknoten mit dem Namen "Bank:BankAccount" in der Schemadefinition zurück.</summary>
			public BankAcountsType Last
			{
				get
				{
					return new BankAcountsType(owner.GetElementLast(info));
				}
			}
			
			/// <summary>Fügt einen neuen leeren Elementknoten mit dem Namen "Bank:BankAccount" am Ende der Kindliste des Eltern-Knoten ein.</summary> 
			public BankAcountsType Append()
			{
				return new BankAcountsType(owner.CreateElement(info));
			}
			
			/// <summary>Rueckgabe ob die Kindknoten des Eltern-Knotens einen Knoten mit dem Namen "Bank:BankAccount" enthaelt.</summary> 
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			
			/// <summary>Gibt die Anzahl der Kindelementknoten in der Schemadefinition zurück.</summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			
			/// <summary>Entfernt den Elementkindknoten mit dem Namen "Bank:BankAccount" aus dem Daten-Baum.</summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			/// <summary>Entfernt das i-te Vorkommen des Elementkindknoten mit dem Namen "Bank:BankAccount" aus dem Daten-Baum.</summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			/// <summary>Gibt den Enumerator für den Elementkindknoten mit dem Namen "Bank:BankAccount" zurück.</summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new BankAcountsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			/// <summary>Statische Instanz vom Typ Element, die Datenzugriff auf den Schematyp ermöglicht.</summary>
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
	}
}
