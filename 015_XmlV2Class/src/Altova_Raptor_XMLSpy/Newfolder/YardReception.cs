using System;
using System.Xml;
using System.Collections;

namespace XmlV2Class.WMS_Reception_Item
{
	public class YardReception : Altova.Xml.TypeBase
	{
		public YardReception.MemberAttribute_Date Date;
		public YardReception.MemberAttribute_ReceivedBy ReceivedBy;
		public YardReception.MemberAttribute_Condition Condition;
		public YardReception.MemberAttribute_DriverName DriverName;
		public YardReception.MemberAttribute_SendTo SendTo;
		public YardReception.MemberAttribute_ReceptionWithPackingList ReceptionWithPackingList;
		public YardReception.MemberElement_Guardhouse2 Guardhouse2;
		public YardReception.MemberElement_Location2 Location2;
		public YardReception.MemberElement_Company Company;
		public YardReception.MemberElement_InOuts InOuts;
		public YardReception.MemberElement_Items Items;
		public YardReception.MemberElement_Comments Comments;
		public YardReception.MemberElement_File File;

		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[(int)WMS_Reception_Item_TypeInfo._altova_ti_altova_YardReception]); }
		}

		public YardReception(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
			Date = new YardReception.MemberAttribute_Date(this, WMS_Reception_Item_TypeInfo.binder.Members[(int)WMS_Reception_Item_TypeInfo._altova_mi_altova_YardReception_altova_Date]);
			ReceivedBy = new YardReception.MemberAttribute_ReceivedBy(this, WMS_Reception_Item_TypeInfo.binder.Members[(int)WMS_Reception_Item_TypeInfo._altova_mi_altova_YardReception_altova_ReceivedBy]);
			Condition = new YardReception.MemberAttribute_Condition(this, WMS_Reception_Item_TypeInfo.binder.Members[(int)WMS_Reception_Item_TypeInfo._altova_mi_altova_YardReception_altova_Condition]);
			DriverName = new YardReception.MemberAttribute_DriverName(this, WMS_Reception_Item_TypeInfo.binder.Members[(int)WMS_Reception_Item_TypeInfo._altova_mi_altova_YardReception_altova_DriverName]);
			SendTo = new YardReception.MemberAttribute_SendTo(this, WMS_Reception_Item_TypeInfo.binder.Members[(int)WMS_Reception_Item_TypeInfo._altova_mi_altova_YardReception_altova_SendTo]);
			ReceptionWithPackingList = new YardReception.MemberAttribute_ReceptionWithPackingList(this, WMS_Reception_Item_TypeInfo.binder.Members[(int)WMS_Reception_Item_TypeInfo._altova_mi_altova_YardReception_altova_ReceptionWithPackingList]);
			Guardhouse2 = new YardReception.MemberElement_Guardhouse2(this, WMS_Reception_Item_TypeInfo.binder.Members[(int)WMS_Reception_Item_TypeInfo._altova_mi_altova_YardReception_altova_Guardhouse2]);
			Location2 = new YardReception.MemberElement_Location2(this, WMS_Reception_Item_TypeInfo.binder.Members[(int)WMS_Reception_Item_TypeInfo._altova_mi_altova_YardReception_altova_Location2]);
			Company = new YardReception.MemberElement_Company(this, WMS_Reception_Item_TypeInfo.binder.Members[(int)WMS_Reception_Item_TypeInfo._altova_mi_altova_YardReception_altova_Company]);
			InOuts = new YardReception.MemberElement_InOuts(this, WMS_Reception_Item_TypeInfo.binder.Members[(int)WMS_Reception_Item_TypeInfo._altova_mi_altova_YardReception_altova_InOuts]);
			Items = new YardReception.MemberElement_Items(this, WMS_Reception_Item_TypeInfo.binder.Members[(int)WMS_Reception_Item_TypeInfo._altova_mi_altova_YardReception_altova_Items]);
			Comments = new YardReception.MemberElement_Comments(this, WMS_Reception_Item_TypeInfo.binder.Members[(int)WMS_Reception_Item_TypeInfo._altova_mi_altova_YardReception_altova_Comments]);
			File = new YardReception.MemberElement_File(this, WMS_Reception_Item_TypeInfo.binder.Members[(int)WMS_Reception_Item_TypeInfo._altova_mi_altova_YardReception_altova_File]);
		}

		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("YardReception", ""));
		}

		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }

			public override object Current { get { return new XmlV2Class.WMS_Reception_Item.YardReception((System.Xml.XmlNode)InnerCurrent); } }
		}

		public class MemberAttribute_Date {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Date(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the value of the Date member.
			/// </summary>
			public Altova.Types.DateTime Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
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
			/// Removes the Date member from the underlying XML data store.
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns schema-related information about the Date member.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // class MemberAttribute_Date

		public class MemberAttribute_ReceivedBy {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ReceivedBy(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the value of the ReceivedBy member.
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
			/// Removes the ReceivedBy member from the underlying XML data store.
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns schema-related information about the ReceivedBy member.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // class MemberAttribute_ReceivedBy

		public class MemberAttribute_Condition {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Condition(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the value of the Condition member.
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
			/// Removes the Condition member from the underlying XML data store.
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns schema-related information about the Condition member.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

			public XmlV2Class.WMS_Reception_Item.ReceptionCondition.EnumValues EnumerationValue {
				get {
					 return (XmlV2Class.WMS_Reception_Item.ReceptionCondition.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 2); }
				set {
					if ((int)value >= 0 && (int)value < 2)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value+1].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			} // enum

		} // class MemberAttribute_Condition

		public class MemberAttribute_DriverName {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_DriverName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the value of the DriverName member.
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
			/// Removes the DriverName member from the underlying XML data store.
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns schema-related information about the DriverName member.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // class MemberAttribute_DriverName

		public class MemberAttribute_SendTo {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_SendTo(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the value of the SendTo member.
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
			/// Removes the SendTo member from the underlying XML data store.
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns schema-related information about the SendTo member.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // class MemberAttribute_SendTo

		public class MemberAttribute_ReceptionWithPackingList {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ReceptionWithPackingList(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the value of the ReceptionWithPackingList member.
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
			/// Removes the ReceptionWithPackingList member from the underlying XML data store.
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns schema-related information about the ReceptionWithPackingList member.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // class MemberAttribute_ReceptionWithPackingList

		public class MemberElement_Guardhouse2 : IEnumerable {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberElement_Guardhouse2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Returns the item at the specified location within the collection.
			/// </summary>
			/// <param name="i">The zero-based location of the item within the collection.</param>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.Guardhouse this[int i] {
				get { return At(i); }
			}

			/// <summary>
			/// Returns the item at the specified location within the collection.
			/// </summary>
			/// <param name="index">The zero-based location of the item within the collection.</param>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.Guardhouse At(int index) {
				return new XmlV2Class.WMS_Reception_Item.Guardhouse(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// Returns the first item within the collection.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.Guardhouse First {
				get {
					return new XmlV2Class.WMS_Reception_Item.Guardhouse(owner.GetElementFirst(info));
				}
			}

			/// <summary>
			/// Returns the last item within the collection.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.Guardhouse Last {
				get {
					return new XmlV2Class.WMS_Reception_Item.Guardhouse(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Appends a new item of type of <see cref="Guardhouse"/> at the end of the collection, and returns that new item.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.Guardhouse Append() {
				return new XmlV2Class.WMS_Reception_Item.Guardhouse(owner.CreateElement(info));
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
				return new Guardhouse.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Returns schema-related information about the collection.
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}

		} // class MemberElement_Guardhouse2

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

		public class MemberElement_Company : IEnumerable {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberElement_Company(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Returns the item at the specified location within the collection.
			/// </summary>
			/// <param name="i">The zero-based location of the item within the collection.</param>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.Entity this[int i] {
				get { return At(i); }
			}

			/// <summary>
			/// Returns the item at the specified location within the collection.
			/// </summary>
			/// <param name="index">The zero-based location of the item within the collection.</param>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.Entity At(int index) {
				return new XmlV2Class.WMS_Reception_Item.Entity(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// Returns the first item within the collection.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.Entity First {
				get {
					return new XmlV2Class.WMS_Reception_Item.Entity(owner.GetElementFirst(info));
				}
			}

			/// <summary>
			/// Returns the last item within the collection.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.Entity Last {
				get {
					return new XmlV2Class.WMS_Reception_Item.Entity(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Appends a new item of type of <see cref="Entity"/> at the end of the collection, and returns that new item.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.Entity Append() {
				return new XmlV2Class.WMS_Reception_Item.Entity(owner.CreateElement(info));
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
				return new Entity.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Returns schema-related information about the collection.
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}

		} // class MemberElement_Company

		public class MemberElement_InOuts : IEnumerable {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberElement_InOuts(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Returns the item at the specified location within the collection.
			/// </summary>
			/// <param name="i">The zero-based location of the item within the collection.</param>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.InOutsType this[int i] {
				get { return At(i); }
			}

			/// <summary>
			/// Returns the item at the specified location within the collection.
			/// </summary>
			/// <param name="index">The zero-based location of the item within the collection.</param>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.InOutsType At(int index) {
				return new XmlV2Class.WMS_Reception_Item.InOutsType(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// Returns the first item within the collection.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.InOutsType First {
				get {
					return new XmlV2Class.WMS_Reception_Item.InOutsType(owner.GetElementFirst(info));
				}
			}

			/// <summary>
			/// Returns the last item within the collection.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.InOutsType Last {
				get {
					return new XmlV2Class.WMS_Reception_Item.InOutsType(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Appends a new item of type of <see cref="InOutsType"/> at the end of the collection, and returns that new item.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.InOutsType Append() {
				return new XmlV2Class.WMS_Reception_Item.InOutsType(owner.CreateElement(info));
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
				return new InOutsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Returns schema-related information about the collection.
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}

		} // class MemberElement_InOuts

		public class MemberElement_Items : IEnumerable {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberElement_Items(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Returns the item at the specified location within the collection.
			/// </summary>
			/// <param name="i">The zero-based location of the item within the collection.</param>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.ItemsType4 this[int i] {
				get { return At(i); }
			}

			/// <summary>
			/// Returns the item at the specified location within the collection.
			/// </summary>
			/// <param name="index">The zero-based location of the item within the collection.</param>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.ItemsType4 At(int index) {
				return new XmlV2Class.WMS_Reception_Item.ItemsType4(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// Returns the first item within the collection.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.ItemsType4 First {
				get {
					return new XmlV2Class.WMS_Reception_Item.ItemsType4(owner.GetElementFirst(info));
				}
			}

			/// <summary>
			/// Returns the last item within the collection.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.ItemsType4 Last {
				get {
					return new XmlV2Class.WMS_Reception_Item.ItemsType4(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Appends a new item of type of <see cref="ItemsType4"/> at the end of the collection, and returns that new item.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.ItemsType4 Append() {
				return new XmlV2Class.WMS_Reception_Item.ItemsType4(owner.CreateElement(info));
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
				return new ItemsType4.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Returns schema-related information about the collection.
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}

		} // class MemberElement_Items

		public class MemberElement_Comments : IEnumerable {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberElement_Comments(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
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

		} // class MemberElement_Comments

		public class MemberElement_File : IEnumerable {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberElement_File(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Returns the item at the specified location within the collection.
			/// </summary>
			/// <param name="i">The zero-based location of the item within the collection.</param>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.AttachedDocument this[int i] {
				get { return At(i); }
			}

			/// <summary>
			/// Returns the item at the specified location within the collection.
			/// </summary>
			/// <param name="index">The zero-based location of the item within the collection.</param>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.AttachedDocument At(int index) {
				return new XmlV2Class.WMS_Reception_Item.AttachedDocument(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// Returns the first item within the collection.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.AttachedDocument First {
				get {
					return new XmlV2Class.WMS_Reception_Item.AttachedDocument(owner.GetElementFirst(info));
				}
			}

			/// <summary>
			/// Returns the last item within the collection.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.AttachedDocument Last {
				get {
					return new XmlV2Class.WMS_Reception_Item.AttachedDocument(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Appends a new item of type of <see cref="AttachedDocument"/> at the end of the collection, and returns that new item.
			/// </summary>
			/// <returns>A derived class of the Altova.Xml.Element class. Please refer to the  element declaration in the XML Schema for the specific derived class to use.</returns>
			public XmlV2Class.WMS_Reception_Item.AttachedDocument Append() {
				return new XmlV2Class.WMS_Reception_Item.AttachedDocument(owner.CreateElement(info));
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
				return new AttachedDocument.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Returns schema-related information about the collection.
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}

		} // class MemberElement_File

	} // XmlV2Class.WMS_Reception_Item.YardReception
} // XmlV2Class.WMS_Reception_Item
