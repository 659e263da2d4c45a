using Altova;
using Altova.Xml;
using Altova.Types;

using System.Collections;
using System.Collections.Generic;

namespace XmlV2Class.InventoryAdjustment
{

	public class CompanyType2 : Altova.Xml.TypeBase
	{
		internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current {
					get {
						return new CompanyType2((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_CompanyType2]);
				}
		}

		public CompanyType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			ParentCompanyNumber = new MemberAttribute_ParentCompanyNumber(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
			CompanyNumber = new MemberAttribute_CompanyNumber(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
			CompanyType7 = new MemberAttribute_CompanyType7(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyType7]);
			Location2 = new MemberElement_Location2(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2]);
			Log2 = new MemberElement_Log2(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);
		}

		public MemberAttribute_ParentCompanyNumber ParentCompanyNumber;

		/// <summary>
		/// Represents the 'ParentCompanyNumber' XML attribute.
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
			/// Gets or sets the value of the 'ParentCompanyNumber' attribute.
			/// </summary>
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
			/// Returns true if the 'ParentCompanyNumber' attribute exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			/// <summary>
			/// Remove the 'ParentCompanyNumber' attribute.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns XML schema information about the 'ParentCompanyNumber' attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		}

		public MemberAttribute_CompanyNumber CompanyNumber;

		/// <summary>
		/// Represents the 'CompanyNumber' XML attribute.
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
			/// Gets or sets the value of the 'CompanyNumber' attribute.
			/// </summary>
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
			/// Returns true if the 'CompanyNumber' attribute exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			/// <summary>
			/// Remove the 'CompanyNumber' attribute.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns XML schema information about the 'CompanyNumber' attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		}

		public MemberAttribute_CompanyType7 CompanyType7;

		/// <summary>
		/// Represents the 'CompanyType7' XML attribute.
		/// </summary>
		public class MemberAttribute_CompanyType7
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CompanyType7(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the value of the 'CompanyType7' attribute.
			/// </summary>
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
			/// Returns true if the 'CompanyType7' attribute exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			/// <summary>
			/// Remove the 'CompanyType7' attribute.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns XML schema information about the 'CompanyType7' attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

			/// <summary>
			/// Indicates the value of enumeration of the 'CompanyType7' attribute. This property is only meaningful for attributes that enumerate a set of certain token values.
			/// </summary>
			
			public TypeEntity.EnumValues EnumerationValue
			{
				get {
					return (TypeEntity.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 8);
				}
				set {
					if ((int)value >= 0 && (int)value < 8)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
		}

		public MemberElement_Location2 Location2;

		/// <summary>
		/// Represents the 'Location' XML element(s).
		/// </summary>
		public class MemberElement_Location2 : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Location2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Returns true if one or more 'Location' XML element exist.
			/// </summary>
			public bool Exists {
				get {
					return Count > 0;
				}
			}

			/// <summary>
			/// Provides indexed access to the 'Location' XML element(s). Returns null if the element does not exist. The element can also be accessed using the At() method.
			/// </summary>
			public Location this[int i] {
				get {
					return At(i);
				}
			}

			/// <summary>
			/// Returns the 'Location' XML element at index i. Returns null if the specified element does not exist.
			/// </summary>
			public Location At(int index)
			{
				return new Location(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// Returns the first 'Location' XML element. Returns null if the element does not exist. The element can also be accessed using the 'this' property.
			/// </summary>
			public Location First {
				get {
					return new Location(owner.GetElementFirst(info));
				}
			}

			/// <summary>
			/// Returns the last 'Location' XML element. Returns null if the element does not exist.
			/// </summary>
			public Location Last {
				get {
					return new Location(owner.GetElementLast(info));
				}
			}

			/// <summary>
			/// Creates a new 'Location' XML element and appends it at the end of the list of 'Location' XML element(s).
			/// </summary>
			public Location Append()
			{
				return new Location(owner.CreateElement(info));
			}

			/// <summary>
			/// Returns the number of 'Location' XML element(s).
			/// </summary>
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}

			/// <summary>
			/// Removes all 'Location' XML element(s).
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes the 'Location' XML element at index i.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new Location.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Returns XML schema information about the 'Location' element. This method is only meaningful for elements that belong to a type derived from anyType, such as xs:string or xs:integer.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}

		public MemberElement_Log2 Log2;

		/// <summary>
		/// Represents the 'Log' XML element(s).
		/// </summary>
		public class MemberElement_Log2 : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Returns true if one or more 'Log' XML element exist.
			/// </summary>
			public bool Exists {
				get {
					return Count > 0;
				}
			}

			/// <summary>
			/// Provides indexed access to the 'Log' XML element(s). Returns null if the element does not exist. The element can also be accessed using the At() method.
			/// </summary>
			public Log this[int i] {
				get {
					return At(i);
				}
			}

			/// <summary>
			/// Returns the 'Log' XML element at index i. Returns null if the specified element does not exist.
			/// </summary>
			public Log At(int index)
			{
				return new Log(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// Returns the first 'Log' XML element. Returns null if the element does not exist. The element can also be accessed using the 'this' property.
			/// </summary>
			public Log First {
				get {
					return new Log(owner.GetElementFirst(info));
				}
			}

			/// <summary>
			/// Returns the last 'Log' XML element. Returns null if the element does not exist.
			/// </summary>
			public Log Last {
				get {
					return new Log(owner.GetElementLast(info));
				}
			}

			/// <summary>
			/// Creates a new 'Log' XML element and appends it at the end of the list of 'Log' XML element(s).
			/// </summary>
			public Log Append()
			{
				return new Log(owner.CreateElement(info));
			}

			/// <summary>
			/// Returns the number of 'Log' XML element(s).
			/// </summary>
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}

			/// <summary>
			/// Removes all 'Log' XML element(s).
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes the 'Log' XML element at index i.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new Log.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Returns XML schema information about the 'Log' element. This method is only meaningful for elements that belong to a type derived from anyType, such as xs:string or xs:integer.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}

	}

}
