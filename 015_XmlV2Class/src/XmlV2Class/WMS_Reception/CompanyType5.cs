using System;
using System.Xml;
using System.Collections;
using Altova.Xml;

namespace XmlV2Class.WMS_Reception
{
	public class CompanyType5 : Altova.Xml.TypeBase
	{
		public MemberAttribute_CompanyNumber CompanyNumber;
		public MemberElement_PartModel2 PartModel2;
		public MemberElement_Log2 Log2;

		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_CompanyType5] );
			}
		}

		public CompanyType5( XmlNode init ) : base( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
			CompanyNumber = new MemberAttribute_CompanyNumber( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_CompanyType5_altova_CompanyNumber] );
			PartModel2 = new MemberElement_PartModel2( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_CompanyType5_altova_PartModel2] );
			Log2 = new MemberElement_Log2( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_CompanyType5_altova_Log2] );
		}


		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator( IEnumerator inner ) : base (inner)
			{
			}

			public override object Current
			{
				get
				{
					return new CompanyType5( (XmlNode) InnerCurrent );
				}
			}
		}

		public class MemberAttribute_CompanyNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CompanyNumber( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the value of the CompanyNumber attribute.
			/// </summary>
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info ), info );
				}
				set
				{
					XmlTreeOperations.SetValue( owner.Node, info, (string) value );
				}
			}

			/// <summary>
			/// Checks whether the CompanyNumber attribute exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute( info ) != null;
			}

			/// <summary>
			/// Removes the CompanyNumber attribute.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute( info );
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info );
				}
			}

		}

		public class MemberElement_PartModel2 : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_PartModel2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets the PartModel2 element at position i.
			/// </summary>
			public PartModel this[int i]
			{
				get
				{
					return At( i );
				}
			}

			/// <summary>
			/// Gets the PartModel2 element at the specified index.
			/// </summary>
			public PartModel At( int index )
			{
				return new PartModel( owner.GetElementAt( info, index ) );
			}

			/// <summary>
			/// Gets the first PartModel2 element.
			/// </summary>
			public PartModel First
			{
				get
				{
					return new PartModel( owner.GetElementFirst( info ) );
				}
			}

			/// <summary>
			/// Gets the last PartModel2 element.
			/// </summary>
			public PartModel Last
			{
				get
				{
					return new PartModel( owner.GetElementLast( info ) );
				}
			}

			/// <summary>
			/// Adds a new PartModel2 element and returns it.
			/// </summary>
			public PartModel Append()
			{
				return new PartModel( owner.CreateElement( info ) );
			}

			/// <summary>
			/// Checks whether at least one PartModel2 element exists.
			/// </summary>
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			/// <summary>
			/// Gets the number of PartModel2 elements.
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement( info );
				}
			}

			/// <summary>
			/// Removes all the PartModel2 elements.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement( info );
			}

			/// <summary>
			/// Removes the PartModel2 element at the specified index.
			/// </summary>
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt( info, index );
			}

			/// <summary>
			/// Gets an enumerator that can iterate through the PartModel2 elements.
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return new PartModel.Enumerator( XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element( info );
				}
			}

		}

		public class MemberElement_Log2 : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Log2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets the Log2 element at position i.
			/// </summary>
			public xs.anyType this[int i]
			{
				get
				{
					return At( i );
				}
			}

			/// <summary>
			/// Gets the Log2 element at the specified index.
			/// </summary>
			public xs.anyType At( int index )
			{
				return new xs.anyType( owner.GetElementAt( info, index ) );
			}

			/// <summary>
			/// Gets the first Log2 element.
			/// </summary>
			public xs.anyType First
			{
				get
				{
					return new xs.anyType( owner.GetElementFirst( info ) );
				}
			}

			/// <summary>
			/// Gets the last Log2 element.
			/// </summary>
			public xs.anyType Last
			{
				get
				{
					return new xs.anyType( owner.GetElementLast( info ) );
				}
			}

			/// <summary>
			/// Adds a new Log2 element and returns it.
			/// </summary>
			public xs.anyType Append()
			{
				return new xs.anyType( owner.CreateElement( info ) );
			}

			/// <summary>
			/// Checks whether at least one Log2 element exists.
			/// </summary>
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			/// <summary>
			/// Gets the number of Log2 elements.
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement( info );
				}
			}

			/// <summary>
			/// Removes all the Log2 elements.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement( info );
			}

			/// <summary>
			/// Removes the Log2 element at the specified index.
			/// </summary>
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt( info, index );
			}

			/// <summary>
			/// Gets an enumerator that can iterate through the Log2 elements.
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return new xs.anyType.Enumerator( XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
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
