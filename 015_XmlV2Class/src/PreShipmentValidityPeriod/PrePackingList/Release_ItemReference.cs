using System;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class
{
	namespace Pre_Packing_List
	{
		/// <summary>
		/// Generated from complex type element 'ns0:Release_ItemReference'
		/// </summary>
		public class Release_ItemReference : TypeBase
		{
			/// <summary>
			/// Returns type meta information that describes the XML Schema complexType that this property refers to.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_Release_ItemReference]);
				}
			}
			#region Attributes

			public MemberAttribute_CompanyNumber CompanyNumber;
			
			public class MemberAttribute_CompanyNumber
			{
				public MemberAttribute_CompanyNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				
				TypeBase owner;
				Altova.TypeInfo.MemberInfo info;

				/// <summary>
				/// Returns CompanyNumber attribute.
				/// If the attribute does not exist in the XML document, this property will return null. See also <see cref="Exists"/>.
				/// Using the setter property with null (Nothing in Visual Basic) will remove the attribute. 
				/// </summary>
				/// <remarks>
				/// Left null, if not used.
				/// Combined 'Company Number' (positions 1 - 4) and 'Company Sub-Number' (positions 5 - 7) (both IndexReference.json - COMPANY-SUB-COMPANY).
				/// </remarks>
				public string Value
				{
					get
					{
						return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						XmlTreeOperations.SetValue(owner.Node, info, (System.String)value);
					}
				}
				
				/// <summary>
				/// Returns true if the attribute exists in the XML document.
				/// </summary>
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}
				
				/// <summary>
				/// Removes the attribute from the XML document (sets it to null / Nothing in Visual Basic).
				/// </summary>
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}
				
				/// <summary>
				/// Returns the meta information that describes this attribute.
				/// </summary>
				public Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
			}


			public MemberAttribute_OrderNumber OrderNumber;
			
			public class MemberAttribute_OrderNumber
			{
				public MemberAttribute_OrderNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				
				TypeBase owner;
				Altova.TypeInfo.MemberInfo info;

				/// <summary>
				/// Returns OrderNumber attribute.
				/// If the attribute does not exist in the XML document, this property will return null. See also <see cref="Exists"/>.
				/// Using the setter property with null (Nothing in Visual Basic) will remove the attribute. 
				/// </summary>
				/// <remarks>
				/// Left null, if not used.
				/// Data processing field (9 positions, IndexReference.json - NUMBER) containing a customer's unique purchase/sales order number or the numeric order number assigned by the customer's procurement/sales system.
				/// </remarks>
				public string Value
				{
					get
					{
						return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						XmlTreeOperations.SetValue(owner.Node, info, (System.String)value);
					}
				}
				
				/// <summary>
				/// Returns true if the attribute exists in the XML document.
				/// </summary>
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}
				
				/// <summary>
				/// Removes the attribute from the XML document (sets it to null / Nothing in Visual Basic).
				/// </summary>
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}
				
				/// <summary>
				/// Returns the meta information that describes this attribute.
				/// </summary>
				public Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
			}


			public MemberAttribute_Item Item;
			
			public class MemberAttribute_Item
			{
				public MemberAttribute_Item(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				
				TypeBase owner;
				Altova.TypeInfo.MemberInfo info;

				/// <summary>
				/// Returns Item attribute.
				/// If the attribute does not exist in the XML document, this property will return null. See also <see cref="Exists"/>.
				/// Using the setter property with null (Nothing in Visual Basic) will remove the attribute. 
				/// </summary>
				/// <remarks>
				/// Left null, if not used.
				/// A 5-position numeric reference number for a specific item listed in a thread.
				/// Item (5 positions, IndexReference.json - ITEM).
				/// </remarks>
				public string Value
				{
					get
					{
						return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						XmlTreeOperations.SetValue(owner.Node, info, (System.String)value);
					}
				}
				
				/// <summary>
				/// Returns true if the attribute exists in the XML document.
				/// </summary>
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}
				
				/// <summary>
				/// Removes the attribute from the XML document (sets it to null / Nothing in Visual Basic).
				/// </summary>
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}
				
				/// <summary>
				/// Returns the meta information that describes this attribute.
				/// </summary>
				public Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
			}


			public MemberAttribute_ReleaseNumber ReleaseNumber;
			
			public class MemberAttribute_ReleaseNumber
			{
				public MemberAttribute_ReleaseNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				
				TypeBase owner;
				Altova.TypeInfo.MemberInfo info;

				/// <summary>
				/// Returns ReleaseNumber attribute.
				/// If the attribute does not exist in the XML document, this property will return null. See also <see cref="Exists"/>.
				/// Using the setter property with null (Nothing in Visual Basic) will remove the attribute. 
				/// </summary>
				/// <remarks>
				/// Left null, if not used.
				/// A 5-position numeric reference number for a specific release of an item listed in a purchase order or sales order.
				/// Release Number (5 positions, IndexReference.json - RELEASE).
				/// </remarks>
				public string Value
				{
					get
					{
						return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						XmlTreeOperations.SetValue(owner.Node, info, (System.String)value);
					}
				}
				
				/// <summary>
				/// Returns true if the attribute exists in the XML document.
				/// </summary>
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}
				
				/// <summary>
				/// Removes the attribute from the XML document (sets it to null / Nothing in Visual Basic).
				/// </summary>
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}
				
				/// <summary>
				/// Returns the meta information that describes this attribute.
				/// </summary>
				public Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
			}
			#endregion // Attributes
			#region Elements
			
			public MemberElement_Release_Item2 Release_Item2;
			
			public class MemberElement_Release_Item2 : System.Collections.IEnumerable
			{
				public MemberElement_Release_Item2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				
				TypeBase owner;
				Altova.TypeInfo.MemberInfo info;

				/// <summary>
				/// Accesses the child element at the specified index, indexed from 0.
				/// Requires the child element to exist. To add a new child element <see cref="Append"/>.
				/// Returns null / Nothing if the element at the index does not exist.
				/// Throws an exception if an element exists at this index, but it is not of the type 'Release_Item'.
				/// </summary>
				public Release_Item this[int i]
				{
					get
					{
						return At(i);
					}
				}
				
				/// <summary>
				/// Accesses the child element at the specified index, indexed from 0.
				/// Requires the child element to exist. To add a new child element <see cref="Append"/>.
				/// Returns null / Nothing if the element does not exist.
				/// Throws an exception if an element exists at this index, but it is not of the type 'Release_Item'.
				/// </summary>
				public Release_Item At(int index)
				{
					return new Release_Item(owner.GetElementAt(info, index));
				}
				
				/// <summary>
				/// Accesses the first child element. Requires the child element to exist, or it returns null / Nothing.
				/// Same as At(0).
				/// Returns null / Nothing if the element does not exist.
				/// Throws an exception if an element exists at this index, but it is not of the type 'Release_Item'.
				/// </summary>
				public Release_Item First
				{
					get
					{
						return new Release_Item(owner.GetElementFirst(info));
					}
				}
				
				/// <summary>
				/// Accesses the last child element. Requires the child element to exist, or it returns null / Nothing.
				/// Returns null / Nothing if the element does not exist.
				/// Throws an exception if an element exists at this index, but it is not of the type 'Release_Item'.
				/// </summary>
				public Release_Item Last
				{
					get
					{
						return new Release_Item(owner.GetElementLast(info));
					}
				}
				
				/// <summary>
				/// Appends a new child element and returns it.
				/// </summary>
				public Release_Item Append()
				{
					return new Release_Item(owner.CreateElement(info));
				}
				
				/// <summary>
				/// Returns true if at least one optional child element, like this one, exists.
				/// </summary>
				public bool Exists
				{
					get
					{
						return Count > 0;
					}
				}
				
				/// <summary>
				/// Returns the number of child elements.
				/// </summary>
				public int Count
				{
					get
					{
						return owner.CountElement(info);
					}
				}
				
				/// <summary>
				/// Removes all child elements.
				/// </summary>
				public void Remove()
				{
					owner.RemoveElement(info);
				}
				
				/// <summary>
				/// Removes an element based on its index.
				/// </summary>
				public void RemoveAt(int index)
				{
					owner.RemoveElementAt(info, index);
				}
				
				/// <summary>
				/// GetEnumerator implementation to make this list enumerable.
				/// </summary>
				public System.Collections.IEnumerator GetEnumerator()
				{
					return new Release_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}
				
				/// <summary>
				/// Returns the meta information that describes this element.
				/// </summary>
				public Altova.Xml.Meta.Element Info
				{
					get
					{
						return new Altova.Xml.Meta.Element(info);
					}
				}
			}


			public MemberElement_Log2 Log2;
			
			public class MemberElement_Log2 : System.Collections.IEnumerable
			{
				public MemberElement_Log2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				
				TypeBase owner;
				Altova.TypeInfo.MemberInfo info;

				/// <summary>
				/// Accesses the child element at the specified index, indexed from 0.
				/// Requires the child element to exist. To add a new child element <see cref="Append"/>.
				/// Returns null / Nothing if the element at the index does not exist.
				/// Throws an exception if an element exists at this index, but it is not of the type 'Log'.
				/// </summary>
				public Log this[int i]
				{
					get
					{
						return At(i);
					}
				}
				
				/// <summary>
				/// Accesses the child element at the specified index, indexed from 0.
				/// Requires the child element to exist. To add a new child element <see cref="Append"/>.
				/// Returns null / Nothing if the element does not exist.
				/// Throws an exception if an element exists at this index, but it is not of the type 'Log'.
				/// </summary>
				public Log At(int index)
				{
					return new Log(owner.GetElementAt(info, index));
				}
				
				/// <summary>
				/// Accesses the first child element. Requires the child element to exist, or it returns null / Nothing.
				/// Same as At(0).
				/// Returns null / Nothing if the element does not exist.
				/// Throws an exception if an element exists at this index, but it is not of the type 'Log'.
				/// </summary>
				public Log First
				{
					get
					{
						return new Log(owner.GetElementFirst(info));
					}
				}
				
				/// <summary>
				/// Accesses the last child element. Requires the child element to exist, or it returns null / Nothing.
				/// Returns null / Nothing if the element does not exist.
				/// Throws an exception if an element exists at this index, but it is not of the type 'Log'.
				/// </summary>
				public Log Last
				{
					get
					{
						return new Log(owner.GetElementLast(info));
					}
				}
				
				/// <summary>
				/// Appends a new child element and returns it.
				/// </summary>
				public Log Append()
				{
					return new Log(owner.CreateElement(info));
				}
				
				/// <summary>
				/// Returns true if at least one optional child element, like this one, exists.
				/// </summary>
				public bool Exists
				{
					get
					{
						return Count > 0;
					}
				}
				
				/// <summary>
				/// Returns the number of child elements.
				/// </summary>
				public int Count
				{
					get
					{
						return owner.CountElement(info);
					}
				}
				
				/// <summary>
				/// Removes all child elements.
				/// </summary>
				public void Remove()
				{
					owner.RemoveElement(info);
				}
				
				/// <summary>
				/// Removes an element based on its index.
				/// </summary>
				public void RemoveAt(int index)
				{
					owner.RemoveElementAt(info, index);
				}
				
				/// <summary>
				/// GetEnumerator implementation to make this list enumerable.
				/// </summary>
				public System.Collections.IEnumerator GetEnumerator()
				{
					return new Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}
				
				/// <summary>
				/// Returns the meta information that describes this element.
				/// </summary>
				public Altova.Xml.Meta.Element Info
				{
					get
					{
						return new Altova.Xml.Meta.Element(info);
					}
				}
			}

			#endregion // Elements
			
			public Release_ItemReference(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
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


			private void instantiateMembers()
			{
				CompanyNumber = new MemberAttribute_CompanyNumber(this, Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]);
				OrderNumber = new MemberAttribute_OrderNumber(this, Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]);
				Item = new MemberAttribute_Item(this, Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]);
				ReleaseNumber = new MemberAttribute_ReleaseNumber(this, Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]);
				Release_Item2 = new MemberElement_Release_Item2(this, Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]);
				Log2 = new MemberElement_Log2(this, Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]);
			}


			public void SetXsiType()
			{
			   XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Release_ItemReference", ""));
			}


		}
	}
}
