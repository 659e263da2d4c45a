/*
 * Wraps an XML node as a company record and exposes its three attributes and two repeatable child
 * elements as typed accessor objects. Each accessor holds the wrapping object and one member
 * descriptor taken from the shared binder tables, and every read or write goes straight to the
 * wrapped node, so no values are cached. The constructor must create all five accessors before any
 * field is used. Child lists return new Location or Log wrappers around the matching nodes.
 */
using System;
using Altova.Types;

namespace XmlV2Class.Purchase_Invoice
{
	public class CompanyType2 : Altova.Xml.TypeBase
	{
		#region Construction

		/// <summary>
		/// Each read builds a new metadata object from the binder's type table, so two reads give
		/// two distinct objects that describe the same type.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_CompanyType2]);
			}
		}
				
		/// <summary>
		/// The base constructor stores the node first, so the accessors created next can reach it
		/// through owner.Node.
		/// </summary>
		public CompanyType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		/// <summary>
		/// Without this step all five public fields stay null and any use of them throws a
		/// NullReferenceException.
		/// </summary>
		private void instantiateMembers()
		{
			ParentCompanyNumber = new CompanyType2.MemberAttribute_ParentCompanyNumber(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
			CompanyNumber = new CompanyType2.MemberAttribute_CompanyNumber(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
			CompanyType8 = new CompanyType2.MemberAttribute_CompanyType8(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyType8]);
			Location2 = new CompanyType2.MemberElement_Location2(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2]);
			Log2 = new CompanyType2.MemberElement_Log2(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);
		}
		
		#endregion // Construction
		
		/// <summary>
		/// Turns a plain enumerator over XML nodes into one that yields CompanyType2 wrappers.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					// A new wrapper is created on every read of Current, and a non-XmlNode item
					// fails the cast with an InvalidCastException.
					return new CompanyType2((System.Xml.XmlNode) this.InnerCurrent);
				}
			}
		}
		/// <summary>
		/// These fields are public and writable, so replacing one detaches it from the member
		/// descriptor set in instantiateMembers.
		/// </summary>
		public CompanyType2.MemberAttribute_ParentCompanyNumber ParentCompanyNumber;
		public CompanyType2.MemberAttribute_CompanyNumber CompanyNumber;
		public CompanyType2.MemberAttribute_CompanyType8 CompanyType8;
		public CompanyType2.MemberElement_Location2 Location2;
		public CompanyType2.MemberElement_Log2 Log2;
		/// <summary>
		/// Accessor for one attribute: it keeps no value of its own and forwards every call to the
		/// owner's node using the stored descriptor.
		/// </summary>
		public class MemberAttribute_ParentCompanyNumber
		{
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_ParentCompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			#region Value property
			
			public string Value
			{
				get
				{
					// Locates the attribute on the current node by its descriptor, then converts
					// what it finds to a string according to that descriptor.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					// Writes through the descriptor, so the attribute is placed on the owner's
					// node under the descriptor's name.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			#endregion // Value property
			
			/// <summary>
			/// True only while the owner reports a non-null attribute for this descriptor, so the
			/// result reflects the node as it is now.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			#region static Info information
			
			/// <summary>
			/// Builds a fresh metadata wrapper around the descriptor on each read.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			
			#endregion // static Info information
			
		}
		/// <summary>
		/// Same forwarding pattern as the parent company number accessor, bound to its own
		/// descriptor.
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			#region Value property
			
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
			
			#endregion // Value property
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			#region static Info information
			
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			
			#endregion // static Info information
			
		}
		/// <summary>
		/// Beyond the plain string Value, this accessor also maps the attribute to and from the
		/// TypeEntity.EnumValues enumeration.
		/// </summary>
		public class MemberAttribute_CompanyType8
		{
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_CompanyType8(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			#region Value property
			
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
			
			#endregion // Value property
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			#region static Info information
			
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			
			#endregion // static Info information
			
			#region Enumeration
			 
			public TypeEntity.EnumValues EnumerationValue
			{
				get
				{
					// The attribute's string is read as in Value and passed with the bounds 0 and
					// 8 to the index lookup, and the returned number is cast to the enum.
					return (TypeEntity.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 8);
				}
				set
				{
					// Only 0 through 7 are accepted: for example, 3 writes the string of
					// facets[3], while -1 or 8 throws IndexOutOfRangeException before the node is
					// touched.
					if ((int) (value) >= 0 && (int) (value) < 8)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) (value)].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}

			#endregion // Enumeration
		}
		/// <summary>
		/// Accessor for the repeatable Location child elements, where positions count only children
		/// that match this descriptor.
		/// </summary>
		public class MemberElement_Location2 : System.Collections.IEnumerable
		{
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Location2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			#region C# Indexer
			
			public XmlV2Class.Purchase_Invoice.Location this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			#endregion // C# Indexer
			
			#region Arbitrary element access
			
			/// <summary>
			/// The indexer also comes here, and whatever node GetElementAt returns for the index is
			/// wrapped without a check here.
			/// </summary>
			public XmlV2Class.Purchase_Invoice.Location At(int index)
			{
				return new XmlV2Class.Purchase_Invoice.Location(owner.GetElementAt(info, index));
			}

			public XmlV2Class.Purchase_Invoice.Location First
			{
				get
				{
					return new XmlV2Class.Purchase_Invoice.Location(owner.GetElementFirst(info));
				}
			}

			public XmlV2Class.Purchase_Invoice.Location Last
			{
				get
				{
					return new XmlV2Class.Purchase_Invoice.Location(owner.GetElementLast(info));
				}
			}
						
			/// <summary>
			/// Adds a new child element for this descriptor and returns a wrapper on it, so fill
			/// the wrapper to populate the new element.
			/// </summary>
			public XmlV2Class.Purchase_Invoice.Location Append()
			{
				return new XmlV2Class.Purchase_Invoice.Location(owner.CreateElement(info));
			}

			#endregion // Arbitrary element access
			
			#region Optionality
			 
			/// <summary>
			/// Counts all matching children on every call, rather than stopping at the first.
			/// </summary>
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			#endregion // Optionality
			#region Iterator

			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			/// <summary>
			/// Remove takes no index and goes to RemoveElement, while RemoveAt passes its index to
			/// RemoveElementAt.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			#endregion // Iterator
			#region IEnumerable
			
			/// <summary>
			/// Gets the matching child nodes from the owner's node and wraps the enumerator, so
			/// each step yields a new Location wrapper.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.Purchase_Invoice.Location.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			#endregion // IEnumerable
			
			#region static Info information
			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			
			#endregion // static Info information
			
		}
		/// <summary>
		/// Accessor for the repeatable Log child elements, following the same pattern as Location2
		/// but yielding Log wrappers.
		/// </summary>
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			#region C# Indexer
			
			public XmlV2Class.Purchase_Invoice.Log this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			#endregion // C# Indexer
			
			#region Arbitrary element access
			
			/// <summary>
			/// The indexer also comes here, and the node GetElementAt returns is wrapped as a Log
			/// without a check here.
			/// </summary>
			public XmlV2Class.Purchase_Invoice.Log At(int index)
			{
				return new XmlV2Class.Purchase_Invoice.Log(owner.GetElementAt(info, index));
			}

			public XmlV2Class.Purchase_Invoice.Log First
			{
				get
				{
					return new XmlV2Class.Purchase_Invoice.Log(owner.GetElementFirst(info));
				}
			}

			public XmlV2Class.Purchase_Invoice.Log Last
			{
				get
				{
					return new XmlV2Class.Purchase_Invoice.Log(owner.GetElementLast(info));
				}
			}
						
			/// <summary>
			/// Creates a new Log child under the owner's node and returns its wrapper.
			/// </summary>
			public XmlV2Class.Purchase_Invoice.Log Append()
			{
				return new XmlV2Class.Purchase_Invoice.Log(owner.CreateElement(info));
			}

			#endregion // Arbitrary element access
			
			#region Optionality
			 
			/// <summary>
			/// True when at least one Log child exists, found by counting every matching child.
			/// </summary>
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			#endregion // Optionality
			#region Iterator

			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			#endregion // Iterator
			#region IEnumerable
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Each enumeration step wraps the current node in a new Log object.
				return new XmlV2Class.Purchase_Invoice.Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			#endregion // IEnumerable
			
			#region static Info information
			
			/// <summary>
			/// A new element metadata object is built around the descriptor on every read.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			
			#endregion // static Info information
			
		}
	}
}
