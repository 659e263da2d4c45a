namespace XmlV2Class.Bank
{
	/// <summary>
	/// <para>Der XML-Schema-Komplextyp 'BanksType' hat folgende Eigenschaften :</para>
	/// <para>- Inhaltstyp : Elementinhalt</para>
	/// <para>- Mixed-Content : Elementinhalt ohne Text</para>
	/// <para>- Anzahl von Kindlement-Gruppen : 1</para>
	/// <para>- Qualifikation von Kindelementen : jede Kindelement hat das Namensraumpr鋚ix 'Bank'.</para>
	/// <para>- Kindelementgruppen : 1</para>
	/// <para>Der Inhalt ist eine (0, unbestimmt) Wiederholung der folgenden Elementkombination :</para>
	/// <para>Komplextypinhalt - a (0, unbestimmt) Wiederholung des folgenden Elements</para>
	/// <para>Inhalt als Knoten : Bank:Banks (Generiert durch Elementgruppe : xsd.complexType:BanksType)</para>
	///	<para>----- Komplextypelement BanksType, benutzt von:</para>
	///	<para>----- Komplextypelement BankType</para>
	/// <para>Attribute in der Familie "Banks" :</para>
	/// <para>*) Gruppe : Banks.AttributeGroup</para>
	/// <para>   Die generierte Klasse ist "BanksType" mit dem Tag BanksType.</para>
	/// <para>   Verfügbare Member :</para>
	/// <para>   - Inhalt			: Banks.Banks</para>
	/// <para>----- Attribut BanksType, benutzt von:</para>
	///	<para>----- Komplextypelement BankType</para>
	/// </summary>
	public class BanksType : Altova.Xml.TypeBase
	{
		/// <summary>Zugriff über Attribut "Company".</summary>
		public BanksType.MemberAttribute_Company Company;
		
		/// <summary>Zugriff über Element "Banks".</summary>
		public BanksType.MemberElement_Banks Banks;
		
		/// <summary>Statische Instanz vom Typ ComplexType, die Datenzugriff auf den Schematyp ermöglicht.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_BanksType]);
			}
		}
		
		public BanksType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			this.Company = new BanksType.MemberAttribute_Company(this, Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_BanksType_altova_Company]);
			this.Banks = new BanksType.MemberElement_Banks(this, Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_BanksType_altova_Banks]);
		}
		
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new BanksType((System.Xml.XmlNode)InnerCurrent); } }
		}
		
		/// <summary>
		/// <para>Eigenschaft, die auf das Attribut 'Company' in der Schemadefinition zugreift.
		/// Das generierte Datenmodell ist : optional.</para>
		/// <para>Generiert durch Attribut : BanksType.Company ( Banks.AttributeGroup )</para>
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
		/// <para>Eigenschaft, die auf die Element-Kindknoten mit dem Namen "Bank:Banks" in der Schemadefinition zugreift.</para>
		/// <para>Erstes Vorkommen : optional</para>
		/// <para>Letztes Vorkommen optional, unbestimmt Anzahl Vorkommen</para>
		/// <para>Das generierte Datenmodell ist : optional, wiederholbar.</para>
		/// <para>Generiert durch Element : BanksType.Banks ( ElementGroup )</para>
		/// </summary>
		public class MemberElement_Banks : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Banks(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>Eigenschaft, die auf den Element-Kindknoten mit dem Namen "Bank:Banks" in der Schemadefinition 
			/// zugreift.</summary>
			/// <param name="i">Index des zurückzugebenden Elements.</param>
			public BankType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			/// <summary>Gibt den Elementkindknoten mit dem Namen "Bank:Banks" in der Schemadefinition zurück.</summary>
			public BankType At(int index)
			{
				return new BankType(owner.GetElementAt(info, index));
			}
			
			/// <summary>Gibt das erste Vorkommen des Elementkindknoten mit dem Namen "Bank:Banks" in der Schemadefinition zurück.</summary>
			public BankType First
			{
				get
				{
					return new BankType(owner.GetElementFirst(info));
				}
			}
			
			/// <summary>Gibt das letzte Vorkommen des Elementkindknoten mit dem Namen "Bank:Banks" in der Schemadefinition zurück.</summary>
			public BankType Last
			{
				get
				{
					return new BankType(owner.GetElementLast(info));
				}
			}
			
			/// <summary>Fügt einen neuen leeren Elementknoten mit dem Namen "Bank:Banks" am Ende der Kindliste des Eltern-Knoten ein.</summary> 
			public BankType Append()
			{
				return new BankType(owner.CreateElement(info));
			}
			
			/// <summary>Rueckgabe ob die Kindknoten des Eltern-Knotens einen Knoten mit dem Namen "Bank:Banks" enthaelt.</summary> 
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
			
			/// <summary>Entfernt den Elementkindknoten mit dem Namen "Bank:Banks" aus dem Daten-Baum.</summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			/// <summary>Entfernt das i-te Vorkommen des Elementkindknoten mit dem Namen "Bank:Banks" aus dem Daten-Baum.</summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			/// <summary>Gibt den Enumerator für den Elementkindknoten mit dem Namen "Bank:Banks" zurück.</summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new BankType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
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
