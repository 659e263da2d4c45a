using System;

namespace XmlV2Class.Purchase_Invoice_Material_Item
{
	using Altova.Types;
	using Altova.TypeInfo;
	using Altova.Xml;
	
	
	public class CompanyType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Meta-information about the XML Schema type.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[(int)Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_CompanyType2]);
			}
		}
		
		/// <summary>
		/// Creates an instance of CompanyType2.
		/// </summary>
		/// <param name='init'>
		/// Initialization of the new object. A System.Xml.XmlNode given here will be used as the
		/// value tree of the new instance.
		/// </param>
		public CompanyType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			this.ParentCompanyNumber = new MemberAttribute_ParentCompanyNumber(this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[(int)Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
			this.CompanyNumber = new MemberAttribute_CompanyNumber(this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[(int)Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
			this.Location2 = new MemberElement_Location2(this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[(int)Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2]);
			this.Log2 = new MemberElement_Log2(this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[(int)Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new CompanyType2((System.Xml.XmlNode)InnerCurrent); } }
		}
		
		public MemberAttribute_ParentCompanyNumber  ParentCompanyNumber;
		public class MemberAttribute_ParentCompanyNumber
		{
			
			/// <summary>
			/// Get or set the value of the attribute.
			/// </summary>
			public String Value {
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			/// <summary>
			/// Check whether the attribute exists.
			/// </summary>
			public bool Exists()
			{
				return null != owner.GetAttribute(info);
			}
			
			/// <summary>
			/// Delete the attribute.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			/// <summary>
			/// Meta-information about this Attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { 
			get {
				return new Altova.Xml.Meta.Attribute(info);
			}}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_ParentCompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
		}
		
		public MemberAttribute_CompanyNumber  CompanyNumber;
		public class MemberAttribute_CompanyNumber
		{
			
			/// <summary>
			/// Get or set the value of the attribute.
			/// </summary>
			public String Value {
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			/// <summary>
			/// Check whether the attribute exists.
			/// </summary>
			public bool Exists()
			{
				return null != owner.GetAttribute(info);
			}
			
			/// <summary>
			/// Delete the attribute.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			/// <summary>
			/// Meta-information about this Attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { 
			get {
				return new Altova.Xml.Meta.Attribute(info);
			}}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
		}
		
		public MemberElement_Location2  Location2;
		public class MemberElement_Location2 : System.Collections.IEnumerable
		{
			
			/// <summary>
			/// Indexed getter for elements.
			/// </summary>
			public Location this[int i] { get {
				return At(i);
			} }
			
			/// <summary>
			/// Return the element at the index.
			/// </summary>
			public Location At(int index)
			{
				return new Location(owner.GetElementAt(info, index));
			}
			
			/// <summary>
			/// Return the first element.
			/// </summary>
			public Location First { get {
				return new Location(owner.GetElementFirst(info));
			} }
			
			/// <summary>
			/// Return the last element.
			/// </summary>
			public Location Last { get {
				return new Location(owner.GetElementLast(info));
			} }
			
			/// <summary>
			/// Append a new element.
			/// </summary>
			public Location Append()
			{
				return new Location(owner.CreateElement(info));
			}
			
			/// <summary>
			/// Checks whether at least one element exists.
			/// </summary>
			public bool Exists { get {
				return Count > 0;
			} }
			
			/// <summary>
			/// Return the number of elements.
			/// </summary>
			public int Count { get {
				return owner.CountElement(info);
			} }
			
			/// <summary>
			/// Remove all elements.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			/// <summary>
			/// Remove the item at the specified index.
			/// </summary>
			public  void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			/// <summary>
			/// Get an enumerator for all items.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Location.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			/// <summary>
			/// Meta-information about this Element.
			/// </summary>
			public Altova.Xml.Meta.Element Info { 
			get {
				return new Altova.Xml.Meta.Element(info);
			}}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Location2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
		}
		
		public MemberElement_Log2  Log2;
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			
			/// <summary>
			/// Indexed getter for elements.
			/// </summary>
			public Log this[int i] { get {
				return At(i);
			} }
			
			/// <summary>
			/// Return the element at the index.
			/// </summary>
			public Log At(int index)
			{
				return new Log(owner.GetElementAt(info, index));
			}
			
			/// <summary>
			/// Return the first element.
			/// </summary>
			public Log First { get {
				return new Log(owner.GetElementFirst(info));
			} }
			
			/// <summary>
			/// Return the last element.
			/// </summary>
			public Log Last { get {
				return new Log(owner.GetElementLast(info));
			} }
			
			/// <summary>
			/// Append a new element.
			/// </summary>
			public Log Append()
			{
				return new Log(owner.CreateElement(info));
			}
			
			/// <summary>
			/// Checks whether at least one element exists.
			/// </summary>
			public bool Exists { get {
				return Count > 0;
			} }
			
			/// <summary>
			/// Return the number of elements.
			/// </summary>
			public int Count { get {
				return owner.CountElement(info);
			} }
			
			/// <summary>
			/// Remove all elements.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			/// <summary>
			/// Remove the item at the specified index.
			/// </summary>
			public  void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			/// <summary>
			/// Get an enumerator for all items.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Log.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			/// <summary>
			/// Meta-information about this Element.
			/// </summary>
			public Altova.Xml.Meta.Element Info { 
			get {
				return new Altova.Xml.Meta.Element(info);
			}}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
		}
		
	}
}
