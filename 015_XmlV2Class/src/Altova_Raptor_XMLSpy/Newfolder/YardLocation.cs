using System;
using System.Xml;
using System.Collections;

namespace XmlV2Class.WMS_Reception_Item
{
	public class YardLocation : Altova.Xml.TypeBase
	{
		public YardLocation.MemberAttribute_Code Code;
		public YardLocation.MemberAttribute_CanReceive CanReceive;
		public YardLocation.MemberAttribute_ERPCode ERPCode;
		public YardLocation.MemberElement_Location2 Location2;
		public YardLocation.MemberElement_Description2 Description2;
		public YardLocation.MemberElement_ParentYardLocation ParentYardLocation;

		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[(int)WMS_Reception_Item_TypeInfo._altova_ti_altova_YardLocation]); }
		}

		public YardLocation(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
			Code = new YardLocation.MemberAttribute_Code(this, WMS_Reception_Item_TypeInfo.binder.Members[(int)WMS_Reception_Item_TypeInfo._altova_mi_altova_YardLocation_altova_Code]);
			CanReceive = new YardLocation.MemberAttribute_CanReceive(this, WMS_Reception_Item_TypeInfo.binder.Members[(int)WMS_Reception_Item_TypeInfo._altova_mi_altova_YardLocation_altova_CanReceive]);
			ERPCode = new YardLocation.MemberAttribute_ERPCode(this, WMS_Reception_Item_TypeInfo.binder.Members[(int)WMS_Reception_Item_TypeInfo._altova_mi_altova_YardLocation_altova_ERPCode]);
			Location2 = new YardLocation.MemberElement_Location2(this, WMS_Reception_Item_TypeInfo.binder.Members[(int)WMS_Reception_Item_TypeInfo._altova_mi_altova_YardLocation_altova_Location2]);
			Description2 = new YardLocation.MemberElement_Description2(this, WMS_Reception_Item_TypeInfo.binder.Members[(int)WMS_Reception_Item_TypeInfo._altova_mi_altova_YardLocation_altova_Description2]);
			ParentYardLocation = new YardLocation.MemberElement_ParentYardLocation(this, WMS_Reception_Item_TypeInfo.binder.Members[(int)WMS_Reception_Item_TypeInfo._altova_mi_altova_YardLocation_altova_ParentYardLocation]);
		}

		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("YardLocation", ""));
		}

		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }

			public override object Current { get { return new XmlV2Class.WMS_Reception_Item.YardLocation((System.Xml.XmlNode)InnerCurrent); } }
		}

		public class MemberAttribute_Code {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Code(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the value of the Code member.
			/// </summary>
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Returns true when the member exists in the XML and false when the member does not exist.
			/// </summary>
			/// <returns>Returns true when the member exists, false otherwise.</returns>
			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			/// <summary>
			/// Removes the Code member from the underlying XML data store.
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns schema-related information about the Code member.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // class MemberAttribute_Code

		public class MemberAttribute_CanReceive {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CanReceive(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the value of the CanReceive member.
			/// </summary>
			public bool Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Returns true when the member exists in the XML and false when the member does not exist.
			/// </summary>
			/// <returns>Returns true when the member exists, false otherwise.</returns>
			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			/// <summary>
			/// Removes the CanReceive member from the underlying XML data store.
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns schema-related information about the CanReceive member.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // class MemberAttribute_CanReceive

		public class MemberAttribute_ERPCode {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ERPCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the value of the ERPCode member.
			/// </summary>
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Returns true when the member exists in the XML and false when the member does not exist.
			/// </summary>
			/// <returns>Returns true when the member exists, false otherwise.</returns>
			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			/// <summary>
			/// Removes the ERPCode member from the underlying XML data store.
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns schema-related information about the ERPCode member.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // class MemberAttribute_ERPCode

		public class MemberElement_Location2 : IEnumerable {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberElement_Location2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Returns the item at the specified location within the collection.
			/// </summary>
			/// <param name="i">The zero-based location of the item within the collection.</param>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.CompanyLocation this[int i] {
				get { return At(i); }
			}

			/// <summary>
			/// Returns the item at the specified location within the collection.
			/// </summary>
			/// <param name="index">The zero-based location of the item within the collection.</param>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.CompanyLocation At(int index) {
				return new XmlV2Class.WMS_Reception_Item.CompanyLocation(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// Returns the first item within the collection.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.CompanyLocation First {
				get {
					return new XmlV2Class.WMS_Reception_Item.CompanyLocation(owner.GetElementFirst(info));
				}
			}

			/// <summary>
			/// Returns the last item within the collection.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.CompanyLocation Last {
				get {
					return new XmlV2Class.WMS_Reception_Item.CompanyLocation(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Appends a new item of type of <see cref="CompanyLocation"/> at the end of the collection, and returns that new item.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.CompanyLocation Append() {
				return new XmlV2Class.WMS_Reception_Item.CompanyLocation(owner.CreateElement(info));
			}
			/// <summary>
			/// Returns true when the collection contains at least one item.
			/// </summary>
			/// <returns>Returns true when the collection exists, false otherwise.</returns>
			public bool Exists { get { return this.Count > 0; } }

			/// <summary>
			/// Returns the number of items in the collection.
			/// </summary>
			/// <returns>The number of items in the collection.</returns>
			public int Count { get { return owner.CountElement(info); } }

			/// <summary>
			/// Removes all items from the collection.
			/// </summary>
			public void Remove() {
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes the item at the specified location from the collection.
			/// </summary>
			/// <param name="index">The zero-based location of the item to remove.</param>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Returns an IEnumerator suitable for enumerating the items within the collection.
			/// </summary>
			/// <returns>An IEnumerator used to enumerate the items within the collection.</returns>
			public IEnumerator GetEnumerator() {
				return new CompanyLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Returns schema-related information about the collection.
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}

		} // class MemberElement_Location2

		public class MemberElement_Description2 : IEnumerable {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Returns the item at the specified location within the collection.
			/// </summary>
			/// <param name="i">The zero-based location of the item within the collection.</param>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.xs.stringType this[int i] {
				get { return At(i); }
			}

			/// <summary>
			/// Returns the item at the specified location within the collection.
			/// </summary>
			/// <param name="index">The zero-based location of the item within the collection.</param>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.xs.stringType At(int index) {
				return new XmlV2Class.WMS_Reception_Item.xs.stringType(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// Returns the first item within the collection.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.xs.stringType First {
				get {
					return new XmlV2Class.WMS_Reception_Item.xs.stringType(owner.GetElementFirst(info));
				}
			}

			/// <summary>
			/// Returns the last item within the collection.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.xs.stringType Last {
				get {
					return new XmlV2Class.WMS_Reception_Item.xs.stringType(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Appends a new item of type of <see cref="XmlV2Class.WMS_Reception_Item.xs.stringType"/> at the end of the collection, and returns that new item.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.xs.stringType Append() {
				return new XmlV2Class.WMS_Reception_Item.xs.stringType(owner.CreateElement(info));
			}
			/// <summary>
			/// Returns true when the collection contains at least one item.
			/// </summary>
			/// <returns>Returns true when the collection exists, false otherwise.</returns>
			public bool Exists { get { return this.Count > 0; } }

			/// <summary>
			/// Returns the number of items in the collection.
			/// </summary>
			/// <returns>The number of items in the collection.</returns>
			public int Count { get { return owner.CountElement(info); } }

			/// <summary>
			/// Removes all items from the collection.
			/// </summary>
			public void Remove() {
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes the item at the specified location from the collection.
			/// </summary>
			/// <param name="index">The zero-based location of the item to remove.</param>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Returns an IEnumerator suitable for enumerating the items within the collection.
			/// </summary>
			/// <returns>An IEnumerator used to enumerate the items within the collection.</returns>
			public IEnumerator GetEnumerator() {
				return new XmlV2Class.WMS_Reception_Item.xs.stringType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Returns schema-related information about the collection.
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}

		} // class MemberElement_Description2

		public class MemberElement_ParentYardLocation : IEnumerable {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberElement_ParentYardLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Returns the item at the specified location within the collection.
			/// </summary>
			/// <param name="i">The zero-based location of the item within the collection.</param>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.YardLocation this[int i] {
				get { return At(i); }
			}

			/// <summary>
			/// Returns the item at the specified location within the collection.
			/// </summary>
			/// <param name="index">The zero-based location of the item within the collection.</param>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.YardLocation At(int index) {
				return new XmlV2Class.WMS_Reception_Item.YardLocation(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// Returns the first item within the collection.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.YardLocation First {
				get {
					return new XmlV2Class.WMS_Reception_Item.YardLocation(owner.GetElementFirst(info));
				}
			}

			/// <summary>
			/// Returns the last item within the collection.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.YardLocation Last {
				get {
					return new XmlV2Class.WMS_Reception_Item.YardLocation(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Appends a new item of type of <see cref="YardLocation"/> at the end of the collection, and returns that new item.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.YardLocation Append() {
				return new XmlV2Class.WMS_Reception_Item.YardLocation(owner.CreateElement(info));
			}
			/// <summary>
			/// Returns true when the collection contains at least one item.
			/// </summary>
			/// <returns>Returns true when the collection exists, false otherwise.</returns>
			public bool Exists { get { return this.Count > 0; } }

			/// <summary>
			/// Returns the number of items in the collection.
			/// </summary>
			/// <returns>The number of items in the collection.</returns>
			public int Count { get { return owner.CountElement(info); } }

			/// <summary>
			/// Removes all items from the collection.
			/// </summary>
			public void Remove() {
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes the item at the specified location from the collection.
			/// </summary>
			/// <param name="index">The zero-based location of the item to remove.</param>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Returns an IEnumerator suitable for enumerating the items within the collection.
			/// </summary>
			/// <returns>An IEnumerator used to enumerate the items within the collection.</returns>
			public IEnumerator GetEnumerator() {
				return new XmlV2Class.WMS_Reception_Item.YardLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Returns schema-related information about the collection.
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}

		} // class MemberElement_ParentYardLocation

	} // XmlV2Class.WMS_Reception_Item.YardLocation
} // XmlV2Class.WMS_Reception_Item
