using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;
using Altova.Types;



#region Altova.Xml.TypeInfo.BuildInRestricted.Classes
#endregion


namespace XmlV2Class.Yard_Reception_Item
{
	/// <summary>
	/// An object representation of the XML type 'ReceptionCondition'.
	/// </summary>
	public class ReceptionCondition : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eGOOD, eBAD, 
			Invalid = -1
		}

		public new static Altova.Xml.Meta.SimpleType StaticInfo 
		{ 
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_ReceptionCondition]); }
		}
		
		// Constructor that sets a node
		public ReceptionCondition(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	} // class ReceptionCondition

	/// <summary>
	/// An enumeration representation of the XML type 'RelationType'.
	/// </summary>
	public class RelationType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eCLIENT, eSUPPLIER, 
			Invalid = -1
		}

		public new static Altova.Xml.Meta.SimpleType StaticInfo 
		{ 
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_RelationType]); }
		}
		
		// Constructor that sets a node
		public RelationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	} // class RelationType

	/// <summary>
	/// An enumeration representation of the XML type 'ReleaseOrderType'.
	/// </summary>
	public class ReleaseOrderType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			ePurchase_Release, eSales_Release, eReshipment_Release, 
			Invalid = -1
		}

		public new static Altova.Xml.Meta.SimpleType StaticInfo 
		{ 
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_ReleaseOrderType]); }
		}
		
		// Constructor that sets a node
		public ReleaseOrderType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	} // class ReleaseOrderType

	/// <summary>
	/// An object representation of the XML type 'Release_ItemReference'.
	/// </summary>
	public class Release_ItemReference : Altova.Xml.TypeBase
	{
		public Release_ItemReference.MemberAttribute_CompanyNumber CompanyNumber;
		public Release_ItemReference.MemberAttribute_OrderNumber OrderNumber;
		public Release_ItemReference.MemberAttribute_Item Item;
		public Release_ItemReference.MemberAttribute_ReleaseNumber ReleaseNumber;
		public Release_ItemReference.MemberElement_Release_Item2 Release_Item2;
		public Release_ItemReference.MemberElement_Log2 Log2;

		public new static Altova.Xml.Meta.ComplexType StaticInfo 
		{ 
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_Release_ItemReference]); }
		}
		
		// Constructor that sets a node
		public Release_ItemReference(System.Xml.XmlNode init)
			: base(init) // Calling the base constructor with node to be set
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			// Contained attributes and elements:
			CompanyNumber = new Release_ItemReference.MemberAttribute_CompanyNumber(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]);
			OrderNumber = new Release_ItemReference.MemberAttribute_OrderNumber(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]);
			Item = new Release_ItemReference.MemberAttribute_Item(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]);
			ReleaseNumber = new Release_ItemReference.MemberAttribute_ReleaseNumber(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]);
			Release_Item2 = new Release_ItemReference.MemberElement_Release_Item2(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]);
			Log2 = new Release_ItemReference.MemberElement_Log2(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]);
			
		}




		#region Own methods

		public void SetXsiType()
		{ 
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Release_ItemReference", ""));
		}
		#endregion // Own methods


		#region Enumerator type-safe enumerator

		/// <summary>
		/// An enumerator to iterate over Release_ItemReference elements.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get { return new Release_ItemReference((System.Xml.XmlNode) InnerCurrent); }
			}
		}
		#endregion


		#region Collection MemberAttribute_CompanyNumber >> CompanyNumber
		/// <summary>
		/// The collection MemberAttribute_CompanyNumber that represents the attribute CompanyNumber.
		/// </summary>
		public class MemberAttribute_CompanyNumber 
		{
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info),info ); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>
			/// Answers whether an attribute exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			/// <summary>
			/// Removes the attribute.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // class MemberAttribute_CompanyNumber
		#endregion
		#region Collection MemberAttribute_OrderNumber >> OrderNumber
		/// <summary>
		/// The collection MemberAttribute_OrderNumber that represents the attribute OrderNumber.
		/// </summary>
		public class MemberAttribute_OrderNumber 
		{
			public MemberAttribute_OrderNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info),info ); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>
			/// Answers whether an attribute exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			/// <summary>
			/// Removes the attribute.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // class MemberAttribute_OrderNumber
		#endregion
		#region Collection MemberAttribute_Item >> Item
		/// <summary>
		/// The collection MemberAttribute_Item that represents the attribute Item.
		/// </summary>
		public class MemberAttribute_Item 
		{
			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info),info ); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>
			/// Answers whether an attribute exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			/// <summary>
			/// Removes the attribute.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // class MemberAttribute_Item
		#endregion
		#region Collection MemberAttribute_ReleaseNumber >> ReleaseNumber
		/// <summary>
		/// The collection MemberAttribute_ReleaseNumber that represents the attribute ReleaseNumber.
		/// </summary>
		public class MemberAttribute_ReleaseNumber 
		{
			public MemberAttribute_ReleaseNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info),info ); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>
			/// Answers whether an attribute exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			/// <summary>
			/// Removes the attribute.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // class MemberAttribute_ReleaseNumber
		#endregion
		#region Collection MemberElement_Release_Item2 >> Release_Item2
		/// <summary>
		/// The collection MemberElement_Release_Item2 that represents the element Release_Item2.
		/// </summary>
		public class MemberElement_Release_Item2 :  System.Collections.IEnumerable 
		{
			public MemberElement_Release_Item2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Returns the collection's items for direct access.
			/// </summary>
			public Release_Item this[int i]
			{
				get { return At(i); }
			}
			/// <summary>
			/// Returns the i-th element in the collection.
			/// Creates new ones up to the given i.
			/// </summary>
			public Release_Item At(int index)
			{
				return new Release_Item(owner.GetElementAt(info, index));
			}
			
			/// <summary>
			/// Returns the first element in the collection.
			/// </summary>
			public Release_Item First
			{
				get { return new Release_Item(owner.GetElementFirst(info)); }
			}

			/// <summary>
			/// Returns the last element in the collection.
			/// </summary>
			public Release_Item Last
			{
				get { return new Release_Item(owner.GetElementLast(info)); }
			}

			/// <summary>
			/// Appends a new element at the end of the collection.
			/// </summary>
			public Release_Item Append()
			{
				return new Release_Item(owner.CreateElement(info));
			}

			/// <summary>
			/// Answers whether elements exist.
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			
			/// <summary>
			/// Returns the number of elements.
			/// </summary>
			public int Count
			{
				get { return owner.CountElement(info); }
			}

			/// <summary>
			/// Removes all elements.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes the element at the given index.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Release_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // class MemberElement_Release_Item2
		#endregion
		#region Collection MemberElement_Log2 >> Log2
		/// <summary>
		/// The collection MemberElement_Log2 that represents the element Log2.
		/// </summary>
		public class MemberElement_Log2 :  System.Collections.IEnumerable 
		{
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Returns the collection's items for direct access.
			/// </summary>
			public Log this[int i]
			{
				get { return At(i); }
			}
			/// <summary>
			/// Returns the i-th element in the collection.
			/// Creates new ones up to the given i.
			/// </summary>
			public Log At(int index)
			{
				return new Log(owner.GetElementAt(info, index));
			}
			
			/// <summary>
			/// Returns the first element in the collection.
			/// </summary>
			public Log First
			{
				get { return new Log(owner.GetElementFirst(info)); }
			}

			/// <summary>
			/// Returns the last element in the collection.
			/// </summary>
			public Log Last
			{
				get { return new Log(owner.GetElementLast(info)); }
			}

			/// <summary>
			/// Appends a new element at the end of the collection.
			/// </summary>
			public Log Append()
			{
				return new Log(owner.CreateElement(info));
			}

			/// <summary>
			/// Answers whether elements exist.
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			
			/// <summary>
			/// Returns the number of elements.
			/// </summary>
			public int Count
			{
				get { return owner.CountElement(info); }
			}

			/// <summary>
			/// Removes all elements.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes the element at the given index.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // class MemberElement_Log2
		#endregion
	} // class Release_ItemReference

	/// <summary>
	/// An enumeration representation of the XML type 'RouteType'.
	/// </summary>
	public class RouteType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eDOOR_TO_DOOR, eDOOR_TO_PORT__O_, eDOOR_TO_PORT__D_, ePORT_TO_PORT, ePORT__O__TO_DOOR, ePORT__D__TO_DOOR, 
			Invalid = -1
		}

		public new static Altova.Xml.Meta.SimpleType StaticInfo 
		{ 
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_RouteType]); }
		}
		
		// Constructor that sets a node
		public RouteType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	} // class RouteType
}
