using System;
using System.Xml;
using System.Xml.Schema;
using Altova.Types;

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// A type adapter that wraps an XmlNode that represents CompanyType2.
	/// </summary>
	public class CompanyType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Constructor to create this type from an existing XML node.
		/// </summary>
		/// <param name="init">The node to represent. Must be an element node with the name 'CompanyType2' in namespace 'Quotation'</param>
		public CompanyType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		/// <summary>
		/// Gets type information about the XML Complex type that this .NET class represents 
		/// (Quotation::CompanyType2).
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_CompanyType2]); }
		}

		/// <summary>
		/// A type adapter that wraps an XmlNodeList that represents a collection of CompanyType2 objects.
		/// </summary>
		/// <param name="inner">The node list to represent. The nodes must be element nodes that have the name 'CompanyType2' in namespace 'Quotation'</param>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) :
				base(inner) 
			{
			}
			
			public override object Current { get { return new CompanyType2((XmlNode)InnerCurrent); } }
		} 

		/// <summary>
		///  Represents the XML attribute 'ParentCompanyNumber'.
		/// </summary>
		public MemberAttribute_ParentCompanyNumber ParentCompanyNumber;
		
		/// <summary>
		///  Represents the XML attribute 'CompanyNumber'.
		/// </summary>
		public MemberAttribute_CompanyNumber CompanyNumber;
		
		/// <summary>
		///  Represents the XML element 'Location2'.
		/// </summary>
		public MemberElement_Location2 Location2;
		
		/// <summary>
		///  Represents the XML element 'Log2'.
		/// </summary>
		public MemberElement_Log2 Log2;
		
		
		
		#region Attribute accessor methods

		/// <summary>
		/// A class that represents the XML attribute 'ParentCompanyNumber'.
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

			/// <summary>
			/// Gets the value of the XML attribute, as a string.
			/// </summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			/// <summary>
			/// Returns whether the attribute exists in the XML document.
			/// </summary>
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			/// <summary>
			/// Removes the attribute from the XML document if it exists, otherwise it does
			/// nothing. Use this method to remove attributes that have a default value or
			/// are not required.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Gets type information about this attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		} // End of class MemberAttribute_ParentCompanyNumber;

		/// <summary>
		/// A class that represents the XML attribute 'CompanyNumber'.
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

			/// <summary>
			/// Gets the value of the XML attribute, as a string.
			/// </summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			/// <summary>
			/// Returns whether the attribute exists in the XML document.
			/// </summary>
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			/// <summary>
			/// Removes the attribute from the XML document if it exists, otherwise it does
			/// nothing. Use this method to remove attributes that have a default value or
			/// are not required.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Gets type information about this attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		} // End of class MemberAttribute_CompanyNumber;


		#endregion // Attribute accessor methods

		#region Element accessor methods

		/// <summary>
		/// Provides access to an XML Element that has multiple occurrences as a whole.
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

			/// <summary>
			/// Provides access to individual occurrences of the element. 
			/// </summary>
			public Location this[int i]
			{
				get { return At(i); }
			}

			/// <summary>
			/// Provides access to individual occurrences of the element. 
			/// </summary>
			public Location At(int index)
			{
				return new Location(owner.GetElementAt(info, index));
			}


			/// <summary>
			/// Provides access to the first occurrence of the element. 
			/// </summary>
			public Location First
			{
				get { return new Location(owner.GetElementFirst(info)); }
			}


			/// <summary>
			/// Provides access to the last occurrence of the element. 
			/// </summary>
			public Location Last
			{
				get { return new Location(owner.GetElementLast(info)); }
			}
			
			/// <summary>
			/// Appends a new element to the end of the lists of existing elements 
			/// </summary>
			public Location Append()
			{
				return new Location(owner.CreateElement(info));
			}

			/// <summary>
			/// Returns whether the element exists in the XML document. 
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}

			/// <summary>
			/// Returns the number of elements in the XML document. 
			/// </summary>
			public int Count
			{
				get { return (owner.CountElement(info)); }
			}

			/// <summary>
			/// Deletes all occurrences of the element in the XML document. 
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			/// <summary>
			/// Deletes an individual occurrence of the element in the XML document. 
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Provides access to the elements collection through an IEnumerator interface. This also allows you to use a C# foreach statement to iterate over the elements. 
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.Quotation.Location.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Gets type information about the underlying element. 
			/// </summary>
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		} // End of class MemberElement_Location2;		

		/// <summary>
		/// Provides access to an XML Element that has multiple occurrences as a whole.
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

			/// <summary>
			/// Provides access to individual occurrences of the element. 
			/// </summary>
			public Log this[int i]
			{
				get { return At(i); }
			}

			/// <summary>
			/// Provides access to individual occurrences of the element. 
			/// </summary>
			public Log At(int index)
			{
				return new Log(owner.GetElementAt(info, index));
			}


			/// <summary>
			/// Provides access to the first occurrence of the element. 
			/// </summary>
			public Log First
			{
				get { return new Log(owner.GetElementFirst(info)); }
			}


			/// <summary>
			/// Provides access to the last occurrence of the element. 
			/// </summary>
			public Log Last
			{
				get { return new Log(owner.GetElementLast(info)); }
			}
			
			/// <summary>
			/// Appends a new element to the end of the lists of existing elements 
			/// </summary>
			public Log Append()
			{
				return new Log(owner.CreateElement(info));
			}

			/// <summary>
			/// Returns whether the element exists in the XML document. 
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}

			/// <summary>
			/// Returns the number of elements in the XML document. 
			/// </summary>
			public int Count
			{
				get { return (owner.CountElement(info)); }
			}

			/// <summary>
			/// Deletes all occurrences of the element in the XML document. 
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			/// <summary>
			/// Deletes an individual occurrence of the element in the XML document. 
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Provides access to the elements collection through an IEnumerator interface. This also allows you to use a C# foreach statement to iterate over the elements. 
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.Quotation.Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Gets type information about the underlying element. 
			/// </summary>
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		} // End of class MemberElement_Log2;


		#endregion // Element accessor methods

		private void instantiateMembers()
		{
			ParentCompanyNumber = new MemberAttribute_ParentCompanyNumber(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
			CompanyNumber = new MemberAttribute_CompanyNumber(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
			Location2 = new MemberElement_Location2(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2]);
			Log2 = new MemberElement_Log2(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);
		}
	} // End of class CompanyType2;
} // End of namespace XmlV2Class.Quotation
