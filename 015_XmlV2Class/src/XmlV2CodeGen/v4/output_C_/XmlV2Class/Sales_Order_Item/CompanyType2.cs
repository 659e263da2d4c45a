/*
 * Wraps an XML node as a typed object with three attributes and two repeatable child elements, all
 * described by metadata taken from the Sales_Order_Item_TypeInfo binder tables. The constructor
 * passes the node to the base class and then builds one accessor object per member, each holding
 * this wrapper and its MemberInfo. The accessors keep no values of their own: every read, write,
 * count or removal goes back to owner.Node through XmlTreeOperations or the TypeBase helpers, so
 * they always see the node's current state. Element accessors and the nested Enumerator hand out
 * new wrapper objects around the underlying XmlNode instances.
 */
using System;
using System.Xml;
using System.Collections;

namespace XmlV2Class.Sales_Order_Item
{
	public class CompanyType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Hides the base StaticInfo. Each get builds a new ComplexType around the binder's Types
		/// entry at this type's index constant.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CompanyType2] );
			}
		}
	
		/// <summary>
		/// Members are created only after base(init) has stored the node, because every accessor
		/// reads owner.Node when it is used.
		/// </summary>
		public CompanyType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		public MemberAttribute_ParentCompanyNumber ParentCompanyNumber;
		public MemberAttribute_CompanyNumber CompanyNumber;
		public MemberAttribute_CompanyType7 CompanyType7;
		public MemberElement_Location2 Location2;
		public MemberElement_Log2 Log2;
	
		/// <summary>
		/// Each accessor gets this instance as owner and the binder's MemberInfo for its own
		/// member. A wrong index constant here would bind an accessor to another member's metadata.
		/// </summary>
		private void instantiateMembers()
		{
			ParentCompanyNumber = new MemberAttribute_ParentCompanyNumber( this, Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber] );
			CompanyNumber = new MemberAttribute_CompanyNumber( this, Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber] );
			CompanyType7 = new MemberAttribute_CompanyType7( this, Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyType7] );
			Location2 = new MemberElement_Location2( this, Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2] );
			Log2 = new MemberElement_Log2( this, Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2] );
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Each read of Current builds a new CompanyType2, so two reads at the same position
			/// give different objects over the same XmlNode.
			/// </summary>
			public override object Current { get { return new CompanyType2( (XmlNode) InnerCurrent ); } }
		}

		/// <summary>
		/// The Value getter finds the attribute by its MemberInfo and converts it with
		/// CastToString, and the setter writes through SetValue. Exists and Remove use the owner's
		/// attribute helpers instead.
		/// </summary>
		public class MemberAttribute_ParentCompanyNumber
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_ParentCompanyNumber( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{ 
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info )  , info ); 
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value ); 
				}
			}
			
			public bool Exists()
			{
				return owner.GetAttribute( this.info ) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute( this.info );
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
		}
		/// <summary>
		/// Same pattern as MemberAttribute_ParentCompanyNumber, bound to the CompanyNumber
		/// MemberInfo.
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_CompanyNumber( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{ 
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info )  , info ); 
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value ); 
				}
			}
			
			public bool Exists()
			{
				return owner.GetAttribute( this.info ) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute( this.info );
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
		}
		public class MemberAttribute_CompanyType7
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_CompanyType7( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{ 
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info )  , info ); 
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value ); 
				}
			}
			
			public bool Exists()
			{
				return owner.GetAttribute( this.info ) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute( this.info );
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}
			
			/// <summary>
			/// The getter passes the attribute text to GetEnumerationIndex with bounds 0 and 8 and
			/// casts the result to TypeEntity.EnumValues. The setter accepts only 0 through 7 and
			/// writes facets[value].stringValue. Assigning 3 stores the text of facet 3, while 8 or
			/// a negative value throws IndexOutOfRangeException before the node is changed.
			/// </summary>
			public TypeEntity.EnumValues EnumerationValue
			{
				get 
				{
				    return (TypeEntity.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex( info, Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info )  , info ), 0, 8 );
				}
				set 
				{ 
					if (value >= 0 && (int)value < 8) 
						Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, info.DataType.facets[(int)value].stringValue ); 
					else throw new System.IndexOutOfRangeException();
				}
			}
		}

		/// <summary>
		/// Accessor for repeatable Location children. The indexer, At, First and Last wrap whatever
		/// the owner's element helpers return in a new Location, and Append creates a child before
		/// wrapping it.
		/// </summary>
		public class MemberElement_Location2 : IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Location2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
			
			public Location this[int i] { get { return At(i); } }
			public Location At(int index) { return new Location( owner.GetElementAt( info, index ) ); }
			public Location First { get { return new Location( owner.GetElementFirst(info) ); } }
			public Location Last { get { return new Location( owner.GetElementLast(info) ); } }
			public Location Append() { return new Location( owner.CreateElement(info) ); }
			/// <summary>
			/// Nothing is cached: Exists calls CountElement through Count each time it is read.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			/// <summary>
			/// RemoveAt deletes one child by position, while Remove passes the whole member to
			/// RemoveElement.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				// Enumeration walks the XmlNodes from GetElements and yields each one as a new
				// Location through Location.Enumerator.
				return new Location.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element( info );
				}
			}
		}
		/// <summary>
		/// Mirrors MemberElement_Location2, using Log wrappers and the Log2 MemberInfo.
		/// </summary>
		public class MemberElement_Log2 : IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Log2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
			
			public Log this[int i] { get { return At(i); } }
			public Log At(int index) { return new Log( owner.GetElementAt( info, index ) ); }
			public Log First { get { return new Log( owner.GetElementFirst(info) ); } }
			public Log Last { get { return new Log( owner.GetElementLast(info) ); } }
			public Log Append() { return new Log( owner.CreateElement(info) ); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element( info );
				}
			}
		}
	}
}
