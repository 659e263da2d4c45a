namespace XmlV2Class.Sales_Invoice_Service_Item
{
	using System;
	using System.Collections;

	/// <summary>
	/// Represents the XPath element /xs:element/xs:complexType/xs:sequence/xs:element/xs:simpleType/xs:restriction.
	/// </summary>
	public class ReceptionCondition : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides runtime type information.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_ReceptionCondition] );
			}
		}
		public ReceptionCondition(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		/// <summary>
		/// Initializes all elements and attributes.
		/// </summary>
		private void instantiateMembers()
		{
		}
		public enum EnumValues : int
		{
			eGOOD = 0,
			eBAD = 1,
			Invalid = -1,
		}
	}

	/// <summary>
	/// Represents the XPath element /xs:element/xs:complexType/xs:sequence/xs:element/xs:simpleType/xs:restriction.
	/// </summary>
	public class RegimenType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides runtime type information.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_RegimenType] );
			}
		}
		public RegimenType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		/// <summary>
		/// Initializes all elements and attributes.
		/// </summary>
		private void instantiateMembers()
		{
		}
		public enum EnumValues : int
		{
			eIMD = 0,
			eEXD = 1,
			eITR = 2,
			eITE = 3,
			eETR = 4,
			eETE = 5,
			eDFI = 6,
			eRFE = 7,
			eTRA = 8,
			eRFS = 9,
			Invalid = -1,
		}
	}

	/// <summary>
	/// Represents the XPath element /xs:element/xs:complexType/xs:sequence/xs:element/xs:simpleType/xs:restriction.
	/// </summary>
	public class RelationType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides runtime type information.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_RelationType] );
			}
		}
		public RelationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		/// <summary>
		/// Initializes all elements and attributes.
		/// </summary>
		private void instantiateMembers()
		{
		}
		public enum EnumValues : int
		{
			eCLIENT = 0,
			eSUPPLIER = 1,
			Invalid = -1,
		}
	}

	/// <summary>
	/// Represents the XPath element /xs:element/xs:complexType/xs:sequence/xs:element/xs:simpleType/xs:restriction.
	/// </summary>
	public class ReleaseOrderType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides runtime type information.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_ReleaseOrderType] );
			}
		}
		public ReleaseOrderType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		/// <summary>
		/// Initializes all elements and attributes.
		/// </summary>
		private void instantiateMembers()
		{
		}
		public enum EnumValues : int
		{
			ePURCHASE = 0,
			eSALES = 1,
			eRESHIPMENT = 2,
			Invalid = -1,
		}
	}

	/// <summary>
	/// Represents the XPath element /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType.
	/// </summary>
	public class Release_ItemReference : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides runtime type information.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_Release_ItemReference] );
			}
		}
		public Release_ItemReference(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
			CompanyNumber = new MemberAttribute_CompanyNumber( this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber] );
			OrderNumber = new MemberAttribute_OrderNumber( this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber] );
			Item = new MemberAttribute_Item( this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item] );
			ReleaseNumber = new MemberAttribute_ReleaseNumber( this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber] );
			Release_Item2 = new MemberElement_Release_Item2( this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2] );
			Log2 = new MemberElement_Log2( this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2] );
		}
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "Release_ItemReference", "" ) );
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					return new Release_ItemReference((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}


		/// <summary>
		/// Represents the XPath attribute /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/@CompanyNumber.
		/// </summary>
		public MemberAttribute_CompanyNumber CompanyNumber;
		/// <summary>
		/// Represents the XPath attribute /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/@CompanyNumber.
		/// </summary>
		public  class MemberAttribute_CompanyNumber
		{
			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}
		
			/// <summary>
			/// Checks whether the XPath attribute /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/@CompanyNumber exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
		
			/// <summary>
			/// Removes the XPath attribute /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/@CompanyNumber.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			/// <summary>
			/// Initializes a new instance.
			/// </summary>
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Provides runtime type information.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		/// <summary>
		/// Represents the XPath attribute /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/@OrderNumber.
		/// </summary>
		public MemberAttribute_OrderNumber OrderNumber;
		/// <summary>
		/// Represents the XPath attribute /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/@OrderNumber.
		/// </summary>
		public  class MemberAttribute_OrderNumber
		{
			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}
		
			/// <summary>
			/// Checks whether the XPath attribute /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/@OrderNumber exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
		
			/// <summary>
			/// Removes the XPath attribute /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/@OrderNumber.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			/// <summary>
			/// Initializes a new instance.
			/// </summary>
			public MemberAttribute_OrderNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Provides runtime type information.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		/// <summary>
		/// Represents the XPath attribute /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/@Item.
		/// </summary>
		public MemberAttribute_Item Item;
		/// <summary>
		/// Represents the XPath attribute /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/@Item.
		/// </summary>
		public  class MemberAttribute_Item
		{
			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}
		
			/// <summary>
			/// Checks whether the XPath attribute /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/@Item exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
		
			/// <summary>
			/// Removes the XPath attribute /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/@Item.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			/// <summary>
			/// Initializes a new instance.
			/// </summary>
			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Provides runtime type information.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		/// <summary>
		/// Represents the XPath attribute /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/@ReleaseNumber.
		/// </summary>
		public MemberAttribute_ReleaseNumber ReleaseNumber;
		/// <summary>
		/// Represents the XPath attribute /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/@ReleaseNumber.
		/// </summary>
		public  class MemberAttribute_ReleaseNumber
		{
			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}
		
			/// <summary>
			/// Checks whether the XPath attribute /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/@ReleaseNumber exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
		
			/// <summary>
			/// Removes the XPath attribute /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/@ReleaseNumber.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			/// <summary>
			/// Initializes a new instance.
			/// </summary>
			public MemberAttribute_ReleaseNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Provides runtime type information.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		/// <summary>
		/// Represents the XPath element /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/xs:element[@name="Release_Item2"].
		/// </summary>
		public MemberElement_Release_Item2 Release_Item2;
		/// <summary>
		/// Represents the XPath element /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/xs:element[@name="Release_Item2"].
		/// </summary>
		public  class MemberElement_Release_Item2 : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			/// <summary>
			/// Initializes a new instance.
			/// </summary>
			public MemberElement_Release_Item2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Gets the element at the zero-based index i.
			/// </summary>
			public Release_Item this[int i]
			{
				get
				{
					return At(i);
				}
			}
	
			/// <summary>
			/// Gets the element at the zero-based index i.
			/// </summary>
			public Release_Item At(int index)
			{
				return new Release_Item( owner.GetElementAt(info, index) );
			}

			/// <summary>
			/// Gets the first XPath element /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/xs:element[@name="Release_Item2"].
			/// </summary>
			public Release_Item First
			{
				get
				{
					return new Release_Item( owner.GetElementFirst(info) );
				}
			}
		
			/// <summary>
			/// Gets the last XPath element /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/xs:element[@name="Release_Item2"].
			/// </summary>
			public Release_Item Last
			{
				get
				{
					return new Release_Item( owner.GetElementLast(info) );
				}
			}
			
			/// <summary>
			/// Appends an element.
			/// </summary>
			public Release_Item Append()
			{
				return new Release_Item( owner.CreateElement(info) );
			}
			
			/// <summary>
			/// Checks whether the XPath element /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/xs:element[@name="Release_Item2"] exists.
			/// </summary>
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			
			/// <summary>
			/// Retrieves the number of XPath elements /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/xs:element[@name="Release_Item2"].
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
				
			/// <summary>
			/// Removes all XPath elements /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/xs:element[@name="Release_Item2"].
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes the XPath element /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/xs:element[@name="Release_Item2"] at the zero-based index;
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			/// <summary>
			/// Gets an enumerator implementing System.Collections.IEnumerator.
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return new Release_Item.Enumerator ( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
			}
			
			/// <summary>
			/// Provides runtime type information.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}

		/// <summary>
		/// Represents the XPath element /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/xs:element[@name="Log2"].
		/// </summary>
		public MemberElement_Log2 Log2;
		/// <summary>
		/// Represents the XPath element /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/xs:element[@name="Log2"].
		/// </summary>
		public  class MemberElement_Log2 : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			/// <summary>
			/// Initializes a new instance.
			/// </summary>
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Gets the element at the zero-based index i.
			/// </summary>
			public Log this[int i]
			{
				get
				{
					return At(i);
				}
			}
	
			/// <summary>
			/// Gets the element at the zero-based index i.
			/// </summary>
			public Log At(int index)
			{
				return new Log( owner.GetElementAt(info, index) );
			}

			/// <summary>
			/// Gets the first XPath element /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/xs:element[@name="Log2"].
			/// </summary>
			public Log First
			{
				get
				{
					return new Log( owner.GetElementFirst(info) );
				}
			}
		
			/// <summary>
			/// Gets the last XPath element /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/xs:element[@name="Log2"].
			/// </summary>
			public Log Last
			{
				get
				{
					return new Log( owner.GetElementLast(info) );
				}
			}
			
			/// <summary>
			/// Appends an element.
			/// </summary>
			public Log Append()
			{
				return new Log( owner.CreateElement(info) );
			}
			
			/// <summary>
			/// Checks whether the XPath element /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/xs:element[@name="Log2"] exists.
			/// </summary>
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			
			/// <summary>
			/// Retrieves the number of XPath elements /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/xs:element[@name="Log2"].
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
				
			/// <summary>
			/// Removes all XPath elements /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/xs:element[@name="Log2"].
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes the XPath element /xs:element/xs:complexType/xs:sequence/xs:element/xs:complexType/xs:element[@name="Log2"] at the zero-based index;
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			/// <summary>
			/// Gets an enumerator implementing System.Collections.IEnumerator.
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return new Log.Enumerator ( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
			}
			
			/// <summary>
			/// Provides runtime type information.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
	}

	/// <summary>
	/// Represents the XPath element /xs:element/xs:complexType/xs:sequence/xs:element/xs:simpleType/xs:restriction.
	/// </summary>
	public class RouteType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides runtime type information.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_RouteType] );
			}
		}
		public RouteType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		/// <summary>
		/// Initializes all elements and attributes.
		/// </summary>
		private void instantiateMembers()
		{
		}
		public enum EnumValues : int
		{
			eDTD = 0,
			eDTPO = 1,
			eDTPD = 2,
			ePTP = 3,
			ePOTD = 4,
			ePDTD = 5,
			Invalid = -1,
		}
	}
}
