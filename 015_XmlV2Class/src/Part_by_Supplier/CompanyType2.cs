using System;
using System.Xml;
using System.Collections;
using Altova.Types;

namespace XmlV2Class.Part_by_Supplier
{
	/// <summary>
	/// This class represents the XML type CompanyType2.
	/// </summary>
	public class CompanyType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// The static type info of this type (CompanyType2).
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
		  get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_CompanyType2]); }
		}

		/// <summary>
		/// XmlTreeOperation constructor.
		/// </summary>
		public CompanyType2(XmlNode init) : base(init) {
		  instantiateMembers();
		}

		private void instantiateMembers()
		{
		 ParentCompanyNumber = new MemberAttribute_ParentCompanyNumber(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
		 CompanyNumber = new MemberAttribute_CompanyNumber(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
		 Location2 = new MemberElement_Location2(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2]);
		 Log2 = new MemberElement_Log2(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);
		}

		/// <summary>
		/// Class mapping the ParentCompanyNumber attribute.
		/// </summary>	
		public MemberAttribute_ParentCompanyNumber ParentCompanyNumber;

		/// <summary>
		/// Class mapping the CompanyNumber attribute.
		/// </summary>	
		public MemberAttribute_CompanyNumber CompanyNumber;

		/// <summary>
		/// Class mapping the Location2 element.
		/// </summary>	
		public MemberElement_Location2 Location2;

		/// <summary>
		/// Class mapping the Log2 element.
		/// </summary>	
		public MemberElement_Log2 Log2;


	    internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }

			public override object Current {
				get {
					return new CompanyType2((XmlNode)InnerCurrent);
				}
	        }
		}

		public class MemberAttribute_ParentCompanyNumber
		{
			#region Constructors
			public MemberAttribute_ParentCompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion //Constructors

			#region Methods
			/// <summary>
			/// Get the value of this attribute.
			/// </summary>
			/// <returns>string</returns>
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Check whether this attribute exists.
			/// </summary>
			/// <returns>TRUE indicates the attribute is present.</returns>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			/// <summary>
			/// Deletes this attribute. If the attribute is invalid, it is not deleted.
			/// </summary>
			public void Remove( )
			{
				owner.RemoveAttribute(info);
			}
			#endregion //Methods

			/// <summary>
			/// Get the Attribute information for this attribute class.
			/// </summary>
			/// <returns>Attribute</returns>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

			#region Variables

			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			#endregion //Variables
		}
		public class MemberAttribute_CompanyNumber
		{
			#region Constructors
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion //Constructors

			#region Methods
			/// <summary>
			/// Get the value of this attribute.
			/// </summary>
			/// <returns>string</returns>
			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Check whether this attribute exists.
			/// </summary>
			/// <returns>TRUE indicates the attribute is present.</returns>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			/// <summary>
			/// Deletes this attribute. If the attribute is invalid, it is not deleted.
			/// </summary>
			public void Remove( )
			{
				owner.RemoveAttribute(info);
			}
			#endregion //Methods

			/// <summary>
			/// Get the Attribute information for this attribute class.
			/// </summary>
			/// <returns>Attribute</returns>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

			#region Variables

			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			#endregion //Variables
		}
		public class MemberElement_Location2 :IEnumerable
		{
			#region Constructors
			public MemberElement_Location2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion //Constructors

			#region Methods

			public XmlV2Class.Part_by_Supplier.Location this[ int i ]{
				get { 
					return At(i);
				}
			}
		
			/// <summary>
			/// Returns an element on a specific index.
			/// </summary>
			/// <returns>The element at the specified index.</returns>
			/// <param name="index">Index.</param>
			
			public XmlV2Class.Part_by_Supplier.Location At(int index)
			{
				return new XmlV2Class.Part_by_Supplier.Location(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// The first element of this element collection.
			/// </summary>
			/// <returns>The first element.</returns>
			
			public XmlV2Class.Part_by_Supplier.Location First {
				get {
					return new XmlV2Class.Part_by_Supplier.Location(owner.GetElementFirst(info));
				}
			}

			/// <summary>
			/// The last element of this element collection.
			/// </summary>
			/// <returns>The last element.</returns>
			public XmlV2Class.Part_by_Supplier.Location Last {
				get {
					return new XmlV2Class.Part_by_Supplier.Location(owner.GetElementLast(info));
				}
			}

			/// <summary>
			/// Appends a new element at the end.
			/// </summary>
			/// <returns>The appended element.</returns>
			public XmlV2Class.Part_by_Supplier.Location Append()
			{
				return new XmlV2Class.Part_by_Supplier.Location(owner.CreateElement(info));
			}

			/// <summary>
			/// Check whether element(s) exist.
			/// </summary>
			/// <returns>TRUE if there is a minimum of one element in this collection.</returns>
			public bool Exists 
			{
				get
				{
					return this.Count > 0;
				}
			}

			/// <summary>
			/// Determines the number of elements in this element collection.
			/// </summary>
			/// <returns>The total number of elements.</returns>
			public int Count 
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			/// <summary>
			/// Deletes this element collection. Invalid elements are not deleted.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Deletes a specific element. If the element is invalid, it is not deleted.
			/// </summary>
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			#region IEnumerable interface

			public IEnumerator GetEnumerator()
			{
				return new XmlV2Class.Part_by_Supplier.Location.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion //IEnumerable interface

			#endregion //Methods

			/// <summary>
			/// Get the Element information for this element class.
			/// </summary>
			/// <returns>Element</returns>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}

			#region Variables

			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			#endregion //Variables
		}
		public class MemberElement_Log2 :IEnumerable
		{
			#region Constructors
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion //Constructors

			#region Methods

			public XmlV2Class.Part_by_Supplier.Log this[ int i ]{
				get { 
					return At(i);
				}
			}
		
			/// <summary>
			/// Returns an element on a specific index.
			/// </summary>
			/// <returns>The element at the specified index.</returns>
			/// <param name="index">Index.</param>
			
			public XmlV2Class.Part_by_Supplier.Log At(int index)
			{
				return new XmlV2Class.Part_by_Supplier.Log(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// The first element of this element collection.
			/// </summary>
			/// <returns>The first element.</returns>
			
			public XmlV2Class.Part_by_Supplier.Log First {
				get {
					return new XmlV2Class.Part_by_Supplier.Log(owner.GetElementFirst(info));
				}
			}

			/// <summary>
			/// The last element of this element collection.
			/// </summary>
			/// <returns>The last element.</returns>
			public XmlV2Class.Part_by_Supplier.Log Last {
				get {
					return new XmlV2Class.Part_by_Supplier.Log(owner.GetElementLast(info));
				}
			}

			/// <summary>
			/// Appends a new element at the end.
			/// </summary>
			/// <returns>The appended element.</returns>
			public XmlV2Class.Part_by_Supplier.Log Append()
			{
				return new XmlV2Class.Part_by_Supplier.Log(owner.CreateElement(info));
			}

			/// <summary>
			/// Check whether element(s) exist.
			/// </summary>
			/// <returns>TRUE if there is a minimum of one element in this collection.</returns>
			public bool Exists 
			{
				get
				{
					return this.Count > 0;
				}
			}

			/// <summary>
			/// Determines the number of elements in this element collection.
			/// </summary>
			/// <returns>The total number of elements.</returns>
			public int Count 
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			/// <summary>
			/// Deletes this element collection. Invalid elements are not deleted.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Deletes a specific element. If the element is invalid, it is not deleted.
			/// </summary>
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			#region IEnumerable interface

			public IEnumerator GetEnumerator()
			{
				return new XmlV2Class.Part_by_Supplier.Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion //IEnumerable interface

			#endregion //Methods

			/// <summary>
			/// Get the Element information for this element class.
			/// </summary>
			/// <returns>Element</returns>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}

			#region Variables

			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			#endregion //Variables
		}

	}
}
