using System;
using Altova;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml.Meta;

namespace XmlV2Class
{
	namespace Packing_List_Item
	{
		public class CompanyType4 : Altova.Xml.TypeBase
		{
			public Packing_List_Item.CompanyType4.MemberAttribute_CompanyNumber CompanyNumber;
			public Packing_List_Item.CompanyType4.MemberElement_PartModel2 PartModel2;
			public Packing_List_Item.CompanyType4.MemberElement_Log2 Log2;

			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_CompanyType4]);
				}
			}
			
			/// <summary>
			/// Initializes a new instance of the <see cref="CompanyType4"/> class.
			/// </summary>
			public CompanyType4(System.Xml.XmlNode init) : base(init) {
				instantiateMembers();
			}

			private void instantiateMembers() {
				CompanyNumber = new Packing_List_Item.CompanyType4.MemberAttribute_CompanyNumber(this, Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_CompanyType4_altova_CompanyNumber]);
				PartModel2 = new Packing_List_Item.CompanyType4.MemberElement_PartModel2(this, Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_CompanyType4_altova_PartModel2]);
				Log2 = new Packing_List_Item.CompanyType4.MemberElement_Log2(this, Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_CompanyType4_altova_Log2]);
			}
			
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }

				public override System.Object Current
				{
					get
					{
						return new CompanyType4((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
			
			/// <summary>
			/// Type-safe wrapper class for accessing the <c>CompanyNumber</c> attribute member
			/// </summary>
			public class MemberAttribute_CompanyNumber {
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
				
				/// <summary>
				/// Gets or sets the string value of this member. Will be null if the member does not exist.
				/// </summary>
				public string Value {
					get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);}
				}
				
				/// <summary>
				/// Checks if member exists in the XML instance document.
				/// </summary>
				/// <returns> true if member exists, otherwise false </returns>
				public bool Exists() { return owner.GetAttribute(info) != null; }
				/// <summary>
				/// Removes this attribute from the XML instance document.
				/// </summary>
				public void Remove() { owner.RemoveAttribute(info); }
				
				/// <summary>
				/// Gives access to the meta information of this member. Note that this is not the XML node but the schema member information that exists also if this member does not occur in the instance document.
				/// </summary>
				public Altova.Xml.Meta.Attribute Info {
					get { return new Altova.Xml.Meta.Attribute(info); }
				}
			}

			/// <summary>
			/// Type-safe wrapper class for accessing the <c>PartModel2</c> element member
			/// </summary>
			public class MemberElement_PartModel2 : System.Collections.IEnumerable {
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				
				public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }

				public Packing_List_Item.PartModel this[int i] { get { return At(i); } }
				public Packing_List_Item.PartModel At(int index) { return new Packing_List_Item.PartModel(owner.GetElementAt(info, index)); }
				public Packing_List_Item.PartModel First { get { return new Packing_List_Item.PartModel(owner.GetElementFirst(info)); } }
				public Packing_List_Item.PartModel Last { get { return new Packing_List_Item.PartModel(owner.GetElementLast(info)); } }
				public Packing_List_Item.PartModel Append() { return new Packing_List_Item.PartModel(owner.CreateElement(info)); }
				
				/// <summary>
				/// Checks if member exists in the XML instance document.
				/// </summary>
				/// <returns> true if member exists, otherwise false </returns>
				public bool Exists { get { return Count > 0; } }
				
				/// <summary>
				/// Counts the number of XML elements of this member in the instance document.
				/// </summary>
				/// <returns> The number of XML element or 0 if it does not exist in the instance document. </returns>
				public int Count { get { return owner.CountElement(info); } }
				
				/// <summary>
				/// Removes all XML elements of this member from the XML instance document.
				/// </summary>
				public void Remove() { owner.RemoveElement(info); }
				/// <summary>
				/// Removes the at-th XML elements of this member from the XML instance document.
				/// </summary>
				/// <param name="index">the zero-based index where the element is found that should be removed from the instance document. </param>
				public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
				
				public System.Collections.IEnumerator GetEnumerator() { return new Packing_List_Item.PartModel.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
				/// <summary>
				/// Gives access to the meta information of this member. Note that this is not the XML node but the schema member information that exists also if this member does not occur in the instance document.
				/// </summary>
				public Altova.Xml.Meta.Element Info {
					get { return new Altova.Xml.Meta.Element(info); }
				}
			}

			/// <summary>
			/// Type-safe wrapper class for accessing the <c>Log2</c> element member
			/// </summary>
			public class MemberElement_Log2 : System.Collections.IEnumerable {
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				
				public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }

				public XmlV2Class.Packing_List_Item.xs.anyType this[int i] { get { return At(i); } }
				public XmlV2Class.Packing_List_Item.xs.anyType At(int index) { return new XmlV2Class.Packing_List_Item.xs.anyType(owner.GetElementAt(info, index)); }
				public XmlV2Class.Packing_List_Item.xs.anyType First { get { return new XmlV2Class.Packing_List_Item.xs.anyType(owner.GetElementFirst(info)); } }
				public XmlV2Class.Packing_List_Item.xs.anyType Last { get { return new XmlV2Class.Packing_List_Item.xs.anyType(owner.GetElementLast(info)); } }
				public XmlV2Class.Packing_List_Item.xs.anyType Append() { return new XmlV2Class.Packing_List_Item.xs.anyType(owner.CreateElement(info)); }
				
				/// <summary>
				/// Checks if member exists in the XML instance document.
				/// </summary>
				/// <returns> true if member exists, otherwise false </returns>
				public bool Exists { get { return Count > 0; } }
				
				/// <summary>
				/// Counts the number of XML elements of this member in the instance document.
				/// </summary>
				/// <returns> The number of XML element or 0 if it does not exist in the instance document. </returns>
				public int Count { get { return owner.CountElement(info); } }
				
				/// <summary>
				/// Removes all XML elements of this member from the XML instance document.
				/// </summary>
				public void Remove() { owner.RemoveElement(info); }
				/// <summary>
				/// Removes the at-th XML elements of this member from the XML instance document.
				/// </summary>
				/// <param name="index">the zero-based index where the element is found that should be removed from the instance document. </param>
				public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
				
				public System.Collections.IEnumerator GetEnumerator() { return new XmlV2Class.Packing_List_Item.xs.anyType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
				/// <summary>
				/// Gives access to the meta information of this member. Note that this is not the XML node but the schema member information that exists also if this member does not occur in the instance document.
				/// </summary>
				public Altova.Xml.Meta.Element Info {
					get { return new Altova.Xml.Meta.Element(info); }
				}
			}
		}
	}
}
