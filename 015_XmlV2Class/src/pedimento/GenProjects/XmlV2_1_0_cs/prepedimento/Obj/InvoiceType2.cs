/*
 * Gives typed, read-write access to one invoice XML element. The constructor hands the node to the
 * base class and then builds one accessor object per attribute or repeated child element. Each
 * accessor pairs this owner with a member descriptor taken by index from
 * Prepedimento_TypeInfo.binder. Attribute accessors locate the attribute on the owner's node, cast
 * its text to the member's type, and write through SetValue. Element accessors pass counting,
 * lookup, appending and removal to the owner's TypeBase methods. The accessors store only the
 * owner and descriptor, so every read and write reaches the live node, and wrappers over the same
 * node see each other's changes.
 */
#pragma warning disable 1591


namespace XmlV2Class.Prepedimento
{
	
	public class InvoiceType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType object on every call from this type's entry in the binder's
		/// type table, so two reads give different objects over the same metadata.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[ Prepedimento_TypeInfo._altova_ti_altova_InvoiceType2 ] );
			}
		}
		
		/// <summary>
		/// The accessor fields are null until instantiateMembers runs after the base constructor
		/// has stored the node, so nothing can use them earlier in construction.
		/// </summary>
		public InvoiceType2( System.Xml.XmlNode init )
			: base( init )
		{
			instantiateMembers();
		}
		
		/// <summary>
		/// Each accessor gets this instance as owner and a MemberInfo chosen by a generated index
		/// constant. That descriptor alone fixes which attribute or element name and which data
		/// type the accessor works on.
		/// </summary>
		private void instantiateMembers()
		{
			eDocument = new MemberAttribute_eDocument( this, Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_InvoiceType2_altova_eDocument ] );
			
			InvoiceNumber = new MemberAttribute_InvoiceNumber( this, Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_InvoiceType2_altova_InvoiceNumber ] );
			
			InvoiceDate = new MemberAttribute_InvoiceDate( this, Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_InvoiceType2_altova_InvoiceDate ] );
			
			InvoiceType3 = new MemberAttribute_InvoiceType3( this, Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_InvoiceType2_altova_InvoiceType3 ] );
			
			CurrencyConversion = new MemberAttribute_CurrencyConversion( this, Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_InvoiceType2_altova_CurrencyConversion ] );
			
			Link = new MemberAttribute_Link( this, Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_InvoiceType2_altova_Link ] );
			
			CommercialValue = new MemberAttribute_CommercialValue( this, Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_InvoiceType2_altova_CommercialValue ] );
			
			PackagesQty = new MemberAttribute_PackagesQty( this, Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_InvoiceType2_altova_PackagesQty ] );
			
			GrossWeight = new MemberAttribute_GrossWeight( this, Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_InvoiceType2_altova_GrossWeight ] );
			
			TotalQuantity = new MemberAttribute_TotalQuantity( this, Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_InvoiceType2_altova_TotalQuantity ] );
			
			PurchaseInvoiceItem = new MemberElement_PurchaseInvoiceItem( this, Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_InvoiceType2_altova_PurchaseInvoiceItem ] );
			
			SalesInvoiceItem = new MemberElement_SalesInvoiceItem( this, Prepedimento_TypeInfo.binder.Members[ Prepedimento_TypeInfo._altova_mi_altova_InvoiceType2_altova_SalesInvoiceItem ] );
			
		}
		
		/// <summary>
		/// Lets a caller walk raw XML nodes as invoices. Each read of Current wraps the inner node
		/// in a new InvoiceType2, so two reads of the same position return distinct objects over
		/// one node.
		/// </summary>
		internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner ) {}
			
			public override object Current
			{
				get
				{
					return new InvoiceType2( (System.Xml.XmlNode) InnerCurrent );
				}
			}
		}
		
		/// <summary>
		/// Public accessor handles, one per schema member, assigned once in instantiateMembers.
		/// Assigning a field again changes only which accessor this object exposes, not the XML.
		/// </summary>
		public MemberAttribute_eDocument eDocument;
		
		public MemberAttribute_InvoiceNumber InvoiceNumber;
		
		public MemberAttribute_InvoiceDate InvoiceDate;
		
		public MemberAttribute_InvoiceType3 InvoiceType3;
		
		public MemberAttribute_CurrencyConversion CurrencyConversion;
		
		public MemberAttribute_Link Link;
		
		public MemberAttribute_CommercialValue CommercialValue;
		
		public MemberAttribute_PackagesQty PackagesQty;
		
		public MemberAttribute_GrossWeight GrossWeight;
		
		public MemberAttribute_TotalQuantity TotalQuantity;
		
		public MemberElement_PurchaseInvoiceItem PurchaseInvoiceItem;
		
		public MemberElement_SalesInvoiceItem SalesInvoiceItem;
		/// <summary>
		/// Accessor for a string attribute. It holds no value of its own, only the owning wrapper
		/// and the member descriptor that names the attribute.
		/// </summary>
		public class MemberAttribute_eDocument
		{
			public MemberAttribute_eDocument( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info ) 
			{ 
				this.owner = owner; 
				this.info = info;
			}
			
			public string Value
			{
				get
				{
					// The attribute is looked up on the owner's node at each read, so a value set
					// or removed elsewhere shows at once. CastToString then converts it according
					// to the descriptor's data type.
					System.Xml.XmlNode foundAttribute = Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info );					
					return Altova.Xml.XmlTreeOperations.CastToString( foundAttribute, info );							
				}
				set
				{
					// Writes go straight into the owner's node through SetValue, which uses the
					// descriptor to know which attribute to set.
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);
				}
			}
			
			/// Returns true if the attribute exists and false otherwise
			public bool Exists()
			{
				// Presence is tested through the owner's GetAttribute rather than FindAttribute,
				// and a null result counts as absent.
				return !(owner.GetAttribute(info) == null);
			}
			
			/// Remove attribute
			public void Remove()
			{
				// Removal is carried out by the owner, and the member is identified by the same
				// descriptor that Value uses.
				owner.RemoveAttribute( info );
			}
			
			/// Return meta information about the attribute
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		
		/// <summary>
		/// Same pattern as the other string attribute accessors, bound through its own descriptor
		/// to a different attribute of the invoice node.
		/// </summary>
		public class MemberAttribute_InvoiceNumber
		{
			public MemberAttribute_InvoiceNumber( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info ) 
			{ 
				this.owner = owner; 
				this.info = info;
			}
			
			public string Value
			{
				get
				{
					System.Xml.XmlNode foundAttribute = Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info );					
					return Altova.Xml.XmlTreeOperations.CastToString( foundAttribute, info );							
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);
				}
			}
			
			/// Returns true if the attribute exists and false otherwise
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}
			
			/// Remove attribute
			public void Remove()
			{
				owner.RemoveAttribute( info );
			}
			
			/// Return meta information about the attribute
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		
		/// <summary>
		/// Date attribute accessor. Unlike the string accessors, its Value is an
		/// Altova.Types.DateTime.
		/// </summary>
		public class MemberAttribute_InvoiceDate
		{
			public MemberAttribute_InvoiceDate( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info ) 
			{ 
				this.owner = owner; 
				this.info = info;
			}
			
			public Altova.Types.DateTime Value
			{
				get
				{
					System.Xml.XmlNode foundAttribute = Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info );					
					// The attribute text is turned into a DateTime by CastToDateTime. The setter
					// passes the DateTime to the matching SetValue overload, which formats it back
					// into the attribute.
					return Altova.Xml.XmlTreeOperations.CastToDateTime( foundAttribute, info );							
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);
				}
			}
			
			/// Returns true if the attribute exists and false otherwise
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}
			
			/// Remove attribute
			public void Remove()
			{
				owner.RemoveAttribute( info );
			}
			
			/// Return meta information about the attribute
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		
		/// <summary>
		/// Attribute accessor with two views of one value: the raw string in Value, and a position
		/// in the Incoterm list of allowed values in EnumerationValue.
		/// </summary>
		public class MemberAttribute_InvoiceType3
		{
			public MemberAttribute_InvoiceType3( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info ) 
			{ 
				this.owner = owner; 
				this.info = info;
			}
			
			public string Value
			{
				get
				{
					System.Xml.XmlNode foundAttribute = Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info );					
					return Altova.Xml.XmlTreeOperations.CastToString( foundAttribute, info );							
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);
				}
			}
			
			/// Returns true if the attribute exists and false otherwise
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}
			
			/// Remove attribute
			public void Remove()
			{
				owner.RemoveAttribute( info );
			}
			
			/// Return meta information about the attribute
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
			
			public Incoterm.EnumValues EnumerationValue
			{
				get
				{
					System.Xml.XmlNode foundAttribute = Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info );					
					// The attribute's string is matched against the data type's facets in the
					// range given by the bounds 0 and 19. The resulting index is cast to
					// Incoterm.EnumValues, so each enum ordinal must equal the position of its
					// facet.
					return (Incoterm.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex( info, Altova.Xml.XmlTreeOperations.CastToString( foundAttribute, info ), 0, 19 );
				}
				set
				{
					// Only ordinals 0 through 18 are accepted. For example, 5 writes
					// facets[5].stringValue into the attribute, while 19 or any negative value
					// throws IndexOutOfRangeException before anything is written, leaving the node
					// unchanged.
					if( (int)value >= 0 && (int)value < 19 )
						Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, info.DataType.facets[ (int)value ].stringValue );
					else
						throw new System.IndexOutOfRangeException();
				}
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		
		/// <summary>
		/// Decimal attribute accessor. The same shape is used for CommercialValue, GrossWeight and
		/// TotalQuantity, which differ only in the descriptor they are bound to.
		/// </summary>
		public class MemberAttribute_CurrencyConversion
		{
			public MemberAttribute_CurrencyConversion( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info ) 
			{ 
				this.owner = owner; 
				this.info = info;
			}
			
			public decimal Value
			{
				get
				{
					System.Xml.XmlNode foundAttribute = Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info );					
					// The attribute text is parsed as a decimal by CastToDecimal. The setter
					// passes the decimal to the SetValue overload that writes it back as text.
					return Altova.Xml.XmlTreeOperations.CastToDecimal( foundAttribute, info );							
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);
				}
			}
			
			/// Returns true if the attribute exists and false otherwise
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}
			
			/// Remove attribute
			public void Remove()
			{
				owner.RemoveAttribute( info );
			}
			
			/// Return meta information about the attribute
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		
		/// <summary>
		/// String attribute accessor bound through its descriptor to the Link attribute. It is
		/// built the same way as the other string accessors.
		/// </summary>
		public class MemberAttribute_Link
		{
			public MemberAttribute_Link( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info ) 
			{ 
				this.owner = owner; 
				this.info = info;
			}
			
			public string Value
			{
				get
				{
					System.Xml.XmlNode foundAttribute = Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info );					
					return Altova.Xml.XmlTreeOperations.CastToString( foundAttribute, info );							
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);
				}
			}
			
			/// Returns true if the attribute exists and false otherwise
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}
			
			/// Remove attribute
			public void Remove()
			{
				owner.RemoveAttribute( info );
			}
			
			/// Return meta information about the attribute
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		
		/// <summary>
		/// Decimal accessor for CommercialValue. It is read through CastToDecimal and written
		/// through the decimal overload of SetValue.
		/// </summary>
		public class MemberAttribute_CommercialValue
		{
			public MemberAttribute_CommercialValue( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info ) 
			{ 
				this.owner = owner; 
				this.info = info;
			}
			
			public decimal Value
			{
				get
				{
					System.Xml.XmlNode foundAttribute = Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info );					
					return Altova.Xml.XmlTreeOperations.CastToDecimal( foundAttribute, info );							
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);
				}
			}
			
			/// Returns true if the attribute exists and false otherwise
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}
			
			/// Remove attribute
			public void Remove()
			{
				owner.RemoveAttribute( info );
			}
			
			/// Return meta information about the attribute
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		
		/// <summary>
		/// Integer attribute accessor. Value is read through CastToInt and written through the int
		/// overload of SetValue.
		/// </summary>
		public class MemberAttribute_PackagesQty
		{
			public MemberAttribute_PackagesQty( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info ) 
			{ 
				this.owner = owner; 
				this.info = info;
			}
			
			public int Value
			{
				get
				{
					System.Xml.XmlNode foundAttribute = Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info );					
					return Altova.Xml.XmlTreeOperations.CastToInt( foundAttribute, info );							
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);
				}
			}
			
			/// Returns true if the attribute exists and false otherwise
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}
			
			/// Remove attribute
			public void Remove()
			{
				owner.RemoveAttribute( info );
			}
			
			/// Return meta information about the attribute
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		
		/// <summary>
		/// Decimal accessor bound through its descriptor to GrossWeight.
		/// </summary>
		public class MemberAttribute_GrossWeight
		{
			public MemberAttribute_GrossWeight( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info ) 
			{ 
				this.owner = owner; 
				this.info = info;
			}
			
			public decimal Value
			{
				get
				{
					System.Xml.XmlNode foundAttribute = Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info );					
					return Altova.Xml.XmlTreeOperations.CastToDecimal( foundAttribute, info );							
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);
				}
			}
			
			/// Returns true if the attribute exists and false otherwise
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}
			
			/// Remove attribute
			public void Remove()
			{
				owner.RemoveAttribute( info );
			}
			
			/// Return meta information about the attribute
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		
		/// <summary>
		/// Decimal accessor bound through its descriptor to TotalQuantity.
		/// </summary>
		public class MemberAttribute_TotalQuantity
		{
			public MemberAttribute_TotalQuantity( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info ) 
			{ 
				this.owner = owner; 
				this.info = info;
			}
			
			public decimal Value
			{
				get
				{
					System.Xml.XmlNode foundAttribute = Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info );					
					return Altova.Xml.XmlTreeOperations.CastToDecimal( foundAttribute, info );							
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value);
				}
			}
			
			/// Returns true if the attribute exists and false otherwise
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}
			
			/// Remove attribute
			public void Remove()
			{
				owner.RemoveAttribute( info );
			}
			
			/// Return meta information about the attribute
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		
		/// <summary>
		/// Collection view over the repeated PurchaseInvoiceItem children of the owner's node.
		/// Every member asks the owner for the current nodes and wraps them in a new
		/// PurchaseInvoiceItemType2, so the view never goes stale when children are added or
		/// removed.
		/// </summary>
		public class MemberElement_PurchaseInvoiceItem : System.Collections.IEnumerable
		{
			public MemberElement_PurchaseInvoiceItem( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info ) 
			{ 
				this.owner = owner; 
				this.info = info;
			}
			
			/// Index operator
			public PurchaseInvoiceItemType2 this[ int i ]
			{
				get
				{
					// The indexer only forwards to At, so both give the same result and follow the
					// same rules for out-of-range positions.
					return At( i );
				}
			}

			/// Return element at the given position
			public PurchaseInvoiceItemType2 At( int index )
			{
				// The position is passed unchanged to owner.GetElementAt, and the returned node is
				// wrapped. How a bad index is handled is left to TypeBase.
				return new PurchaseInvoiceItemType2( owner.GetElementAt( info, index ) );
			}
			
			/// Return the first element
			public PurchaseInvoiceItemType2 First
			{
				get
				{
					// First and Last also wrap whatever node the owner returns, so they follow the
					// owner's behaviour when no child exists.
					return new PurchaseInvoiceItemType2( owner.GetElementFirst( info ) );
				}
			}

			/// Return the last element
			public PurchaseInvoiceItemType2 Last
			{
				get
				{
					return new PurchaseInvoiceItemType2( owner.GetElementLast( info ) );
				}
			}
			
			/// Create and append a new element to the end of the list and return it
			public PurchaseInvoiceItemType2 Append()
			{
				// CreateElement adds a new child node to the owner. The returned wrapper points at
				// that node, so its members must be filled in through the returned object.
				return new PurchaseInvoiceItemType2( owner.CreateElement( info ) );
			}

			/// Return true if at least one element of that type exists
			public bool Exists
			{
				get
				{
					// Defined through Count, so each check asks the owner to count the children
					// again.
					return Count > 0;
				}
			}
			
			/// Count the occurrences of an element
			public int Count
			{
				get
				{
					return owner.CountElement( info );
				}
			}

			/// Remove all elements of this type
			public void Remove()
			{
				// Remove deletes every child bound to this descriptor, while RemoveAt deletes only
				// the one at the given position.
				owner.RemoveElement( info );
			}

			/// Remove the element at the given position
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt( info, index );
			}
						
			/// Return an enumerator that iterator over all instances
			public System.Collections.IEnumerator GetEnumerator()
			{
				// GetElements lists the matching child nodes of the owner's node. The item type's
				// Enumerator wraps each one, so a foreach loop yields typed items instead of raw
				// nodes.
				return new PurchaseInvoiceItemType2.Enumerator( Altova.Xml.XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
			}
			
			/// Return meta information about this element
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element( info );
				}
			}

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		
		/// <summary>
		/// The same collection view as PurchaseInvoiceItem, but over SalesInvoiceItem children.
		/// Each node is wrapped as SalesInvoiceItemType2.
		/// </summary>
		public class MemberElement_SalesInvoiceItem : System.Collections.IEnumerable
		{
			public MemberElement_SalesInvoiceItem( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info ) 
			{ 
				this.owner = owner; 
				this.info = info;
			}
			
			/// Index operator
			public SalesInvoiceItemType2 this[ int i ]
			{
				get
				{
					return At( i );
				}
			}

			/// Return element at the given position
			public SalesInvoiceItemType2 At( int index )
			{
				return new SalesInvoiceItemType2( owner.GetElementAt( info, index ) );
			}
			
			/// Return the first element
			public SalesInvoiceItemType2 First
			{
				get
				{
					return new SalesInvoiceItemType2( owner.GetElementFirst( info ) );
				}
			}

			/// Return the last element
			public SalesInvoiceItemType2 Last
			{
				get
				{
					return new SalesInvoiceItemType2( owner.GetElementLast( info ) );
				}
			}
			
			/// Create and append a new element to the end of the list and return it
			public SalesInvoiceItemType2 Append()
			{
				// The new SalesInvoiceItem child is created by the owner, and its wrapper is
				// returned so the caller can set its members.
				return new SalesInvoiceItemType2( owner.CreateElement( info ) );
			}

			/// Return true if at least one element of that type exists
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			
			/// Count the occurrences of an element
			public int Count
			{
				get
				{
					return owner.CountElement( info );
				}
			}

			/// Remove all elements of this type
			public void Remove()
			{
				owner.RemoveElement( info );
			}

			/// Remove the element at the given position
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt( info, index );
			}
						
			/// Return an enumerator that iterator over all instances
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Wraps each SalesInvoiceItem child node as a SalesInvoiceItemType2 while it is
				// enumerated.
				return new SalesInvoiceItemType2.Enumerator( Altova.Xml.XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
			}
			
			/// Return meta information about this element
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element( info );
				}
			}

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
	}
}
