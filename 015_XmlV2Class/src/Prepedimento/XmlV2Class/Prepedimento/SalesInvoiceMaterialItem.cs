using System;
using Altova.Xml;

namespace XmlV2Class.Prepedimento
{

	public class SalesInvoiceMaterialItem : SalesInvoiceItemType
	{
		public SalesInvoiceMaterialItem(System.Xml.XmlNode init) : base(init)
		{
			InstantiateMembers();
		}
		private void InstantiateMembers()
		{
			Item = new MemberAttribute_Item(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_Item]);
			InvoiceNumber = new MemberAttribute_InvoiceNumber(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_InvoiceNumber]);
			Description2 = new MemberAttribute_Description2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_Description2]);
			PUMQuantity = new MemberAttribute_PUMQuantity(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_PUMQuantity]);
			CUMQuantity = new MemberAttribute_CUMQuantity(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_CUMQuantity]);
			UnitaryPrice = new MemberAttribute_UnitaryPrice(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_UnitaryPrice]);
			Amount = new MemberAttribute_Amount(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_Amount]);
			Taxes = new MemberAttribute_Taxes(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_Taxes]);
			Total = new MemberAttribute_Total(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_Total]);
			ReleaseReference = new MemberAttribute_ReleaseReference(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_ReleaseReference]);
			CUM = new MemberElement_CUM(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_CUM]);
			PUM = new MemberElement_PUM(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_PUM]);
			PartModel2 = new MemberElement_PartModel2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_PartModel2]);
			ModelByCustomer2 = new MemberElement_ModelByCustomer2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_ModelByCustomer2]);
			OrderItem = new MemberElement_OrderItem(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_OrderItem]);
			ReleaseItem = new MemberElement_ReleaseItem(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_ReleaseItem]);
		}
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_SalesInvoiceMaterialItem]); }
		}
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName(@"SalesInvoiceMaterialItem", @""));
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					return new SalesInvoiceMaterialItem((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public class MemberAttribute_Item
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Value property.
			/// </summary>
			public System.String Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Returns whether the attribute exists.
			/// </summary>
			/// <returns>Whether the attribute exists.</returns>
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}

			/// <summary>
			/// Removes the attribute, if it exists. Otherwise, does nothing.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// The member's meta information.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // MemberAttribute_Item

		public class MemberAttribute_InvoiceNumber
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_InvoiceNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Value property.
			/// </summary>
			public System.String Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Returns whether the attribute exists.
			/// </summary>
			/// <returns>Whether the attribute exists.</returns>
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}

			/// <summary>
			/// Removes the attribute, if it exists. Otherwise, does nothing.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// The member's meta information.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // MemberAttribute_InvoiceNumber

		public class MemberAttribute_Description2
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Value property.
			/// </summary>
			public System.String Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Returns whether the attribute exists.
			/// </summary>
			/// <returns>Whether the attribute exists.</returns>
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}

			/// <summary>
			/// Removes the attribute, if it exists. Otherwise, does nothing.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// The member's meta information.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // MemberAttribute_Description2

		public class MemberAttribute_PUMQuantity
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_PUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Value property.
			/// </summary>
			public System.Decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Returns whether the attribute exists.
			/// </summary>
			/// <returns>Whether the attribute exists.</returns>
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}

			/// <summary>
			/// Removes the attribute, if it exists. Otherwise, does nothing.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// The member's meta information.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // MemberAttribute_PUMQuantity

		public class MemberAttribute_CUMQuantity
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Value property.
			/// </summary>
			public System.Decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Returns whether the attribute exists.
			/// </summary>
			/// <returns>Whether the attribute exists.</returns>
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}

			/// <summary>
			/// Removes the attribute, if it exists. Otherwise, does nothing.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// The member's meta information.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // MemberAttribute_CUMQuantity

		public class MemberAttribute_UnitaryPrice
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_UnitaryPrice(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Value property.
			/// </summary>
			public System.Decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Returns whether the attribute exists.
			/// </summary>
			/// <returns>Whether the attribute exists.</returns>
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}

			/// <summary>
			/// Removes the attribute, if it exists. Otherwise, does nothing.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// The member's meta information.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // MemberAttribute_UnitaryPrice

		public class MemberAttribute_Amount
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Amount(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Value property.
			/// </summary>
			public System.Decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Returns whether the attribute exists.
			/// </summary>
			/// <returns>Whether the attribute exists.</returns>
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}

			/// <summary>
			/// Removes the attribute, if it exists. Otherwise, does nothing.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// The member's meta information.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // MemberAttribute_Amount

		public class MemberAttribute_Taxes
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Taxes(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Value property.
			/// </summary>
			public System.Decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Returns whether the attribute exists.
			/// </summary>
			/// <returns>Whether the attribute exists.</returns>
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}

			/// <summary>
			/// Removes the attribute, if it exists. Otherwise, does nothing.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// The member's meta information.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // MemberAttribute_Taxes

		public class MemberAttribute_Total
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Total(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Value property.
			/// </summary>
			public System.Decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Returns whether the attribute exists.
			/// </summary>
			/// <returns>Whether the attribute exists.</returns>
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}

			/// <summary>
			/// Removes the attribute, if it exists. Otherwise, does nothing.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// The member's meta information.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // MemberAttribute_Total

		public class MemberAttribute_ReleaseReference
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ReleaseReference(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Value property.
			/// </summary>
			public System.String Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Returns whether the attribute exists.
			/// </summary>
			/// <returns>Whether the attribute exists.</returns>
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}

			/// <summary>
			/// Removes the attribute, if it exists. Otherwise, does nothing.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// The member's meta information.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // MemberAttribute_ReleaseReference

		public SalesInvoiceMaterialItem.MemberAttribute_Item Item;
		public SalesInvoiceMaterialItem.MemberAttribute_InvoiceNumber InvoiceNumber;
		public SalesInvoiceMaterialItem.MemberAttribute_Description2 Description2;
		public SalesInvoiceMaterialItem.MemberAttribute_PUMQuantity PUMQuantity;
		public SalesInvoiceMaterialItem.MemberAttribute_CUMQuantity CUMQuantity;
		public SalesInvoiceMaterialItem.MemberAttribute_UnitaryPrice UnitaryPrice;
		public SalesInvoiceMaterialItem.MemberAttribute_Amount Amount;
		public SalesInvoiceMaterialItem.MemberAttribute_Taxes Taxes;
		public SalesInvoiceMaterialItem.MemberAttribute_Total Total;
		public SalesInvoiceMaterialItem.MemberAttribute_ReleaseReference ReleaseReference;

		public class MemberElement_CUM : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberElement_CUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets the ith element.
			/// </summary>
			public MeasureUnit this[int i]
			{
				get { return At(i); }
			}
			/// <summary>
			/// Gets the element at the specified index.
			/// </summary>
			/// <param name="index">The index to get the element at.</param>
			/// <returns>The element.</returns>
			public MeasureUnit At(int index)
			{
				return new MeasureUnit(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Gets the first element.
			/// </summary>
			public MeasureUnit First
			{
				get { return new MeasureUnit(owner.GetElementFirst(info)); }
			}
			/// <summary>
			/// Gets the last element.
			/// </summary>
			public MeasureUnit Last
			{
				get { return new MeasureUnit(owner.GetElementLast(info)); }
			}
			/// <summary>
			/// Appends a new element.
			/// </summary>
			/// <returns>The new element</returns>
			public MeasureUnit Append()
			{
				return new MeasureUnit(owner.CreateElement(info));
			}
			/// <summary>
			/// Returns whether the element exists.
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			/// <summary>
			/// Number of elements.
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
			/// Removes the element at the specified position.
			/// </summary>
			/// <param name="index">The position to remove the element at.</param>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Gets an enumerator to all elements.
			/// </summary>
			/// <returns>An enumerator.</returns>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new MeasureUnit.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// The member's meta information.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		} // class MemberElement_CUM 
		public class MemberElement_PUM : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberElement_PUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets the ith element.
			/// </summary>
			public MeasureUnit this[int i]
			{
				get { return At(i); }
			}
			/// <summary>
			/// Gets the element at the specified index.
			/// </summary>
			/// <param name="index">The index to get the element at.</param>
			/// <returns>The element.</returns>
			public MeasureUnit At(int index)
			{
				return new MeasureUnit(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Gets the first element.
			/// </summary>
			public MeasureUnit First
			{
				get { return new MeasureUnit(owner.GetElementFirst(info)); }
			}
			/// <summary>
			/// Gets the last element.
			/// </summary>
			public MeasureUnit Last
			{
				get { return new MeasureUnit(owner.GetElementLast(info)); }
			}
			/// <summary>
			/// Appends a new element.
			/// </summary>
			/// <returns>The new element</returns>
			public MeasureUnit Append()
			{
				return new MeasureUnit(owner.CreateElement(info));
			}
			/// <summary>
			/// Returns whether the element exists.
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			/// <summary>
			/// Number of elements.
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
			/// Removes the element at the specified position.
			/// </summary>
			/// <param name="index">The position to remove the element at.</param>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Gets an enumerator to all elements.
			/// </summary>
			/// <returns>An enumerator.</returns>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new MeasureUnit.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// The member's meta information.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		} // class MemberElement_PUM 
		public class MemberElement_PartModel2 : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets the ith element.
			/// </summary>
			public PartModel this[int i]
			{
				get { return At(i); }
			}
			/// <summary>
			/// Gets the element at the specified index.
			/// </summary>
			/// <param name="index">The index to get the element at.</param>
			/// <returns>The element.</returns>
			public PartModel At(int index)
			{
				return new PartModel(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Gets the first element.
			/// </summary>
			public PartModel First
			{
				get { return new PartModel(owner.GetElementFirst(info)); }
			}
			/// <summary>
			/// Gets the last element.
			/// </summary>
			public PartModel Last
			{
				get { return new PartModel(owner.GetElementLast(info)); }
			}
			/// <summary>
			/// Appends a new element.
			/// </summary>
			/// <returns>The new element</returns>
			public PartModel Append()
			{
				return new PartModel(owner.CreateElement(info));
			}
			/// <summary>
			/// Returns whether the element exists.
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			/// <summary>
			/// Number of elements.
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
			/// Removes the element at the specified position.
			/// </summary>
			/// <param name="index">The position to remove the element at.</param>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Gets an enumerator to all elements.
			/// </summary>
			/// <returns>An enumerator.</returns>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new PartModel.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// The member's meta information.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		} // class MemberElement_PartModel2 
		public class MemberElement_ModelByCustomer2 : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberElement_ModelByCustomer2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets the ith element.
			/// </summary>
			public ModelByCustomer this[int i]
			{
				get { return At(i); }
			}
			/// <summary>
			/// Gets the element at the specified index.
			/// </summary>
			/// <param name="index">The index to get the element at.</param>
			/// <returns>The element.</returns>
			public ModelByCustomer At(int index)
			{
				return new ModelByCustomer(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Gets the first element.
			/// </summary>
			public ModelByCustomer First
			{
				get { return new ModelByCustomer(owner.GetElementFirst(info)); }
			}
			/// <summary>
			/// Gets the last element.
			/// </summary>
			public ModelByCustomer Last
			{
				get { return new ModelByCustomer(owner.GetElementLast(info)); }
			}
			/// <summary>
			/// Appends a new element.
			/// </summary>
			/// <returns>The new element</returns>
			public ModelByCustomer Append()
			{
				return new ModelByCustomer(owner.CreateElement(info));
			}
			/// <summary>
			/// Returns whether the element exists.
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			/// <summary>
			/// Number of elements.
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
			/// Removes the element at the specified position.
			/// </summary>
			/// <param name="index">The position to remove the element at.</param>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Gets an enumerator to all elements.
			/// </summary>
			/// <returns>An enumerator.</returns>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new ModelByCustomer.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// The member's meta information.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		} // class MemberElement_ModelByCustomer2 
		public class MemberElement_OrderItem : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberElement_OrderItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets the ith element.
			/// </summary>
			public Sales_Order_Item this[int i]
			{
				get { return At(i); }
			}
			/// <summary>
			/// Gets the element at the specified index.
			/// </summary>
			/// <param name="index">The index to get the element at.</param>
			/// <returns>The element.</returns>
			public Sales_Order_Item At(int index)
			{
				return new Sales_Order_Item(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Gets the first element.
			/// </summary>
			public Sales_Order_Item First
			{
				get { return new Sales_Order_Item(owner.GetElementFirst(info)); }
			}
			/// <summary>
			/// Gets the last element.
			/// </summary>
			public Sales_Order_Item Last
			{
				get { return new Sales_Order_Item(owner.GetElementLast(info)); }
			}
			/// <summary>
			/// Appends a new element.
			/// </summary>
			/// <returns>The new element</returns>
			public Sales_Order_Item Append()
			{
				return new Sales_Order_Item(owner.CreateElement(info));
			}
			/// <summary>
			/// Returns whether the element exists.
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			/// <summary>
			/// Number of elements.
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
			/// Removes the element at the specified position.
			/// </summary>
			/// <param name="index">The position to remove the element at.</param>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Gets an enumerator to all elements.
			/// </summary>
			/// <returns>An enumerator.</returns>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Sales_Order_Item.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// The member's meta information.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		} // class MemberElement_OrderItem 
		public class MemberElement_ReleaseItem : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberElement_ReleaseItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets the ith element.
			/// </summary>
			public Release_Item this[int i]
			{
				get { return At(i); }
			}
			/// <summary>
			/// Gets the element at the specified index.
			/// </summary>
			/// <param name="index">The index to get the element at.</param>
			/// <returns>The element.</returns>
			public Release_Item At(int index)
			{
				return new Release_Item(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Gets the first element.
			/// </summary>
			public Release_Item First
			{
				get { return new Release_Item(owner.GetElementFirst(info)); }
			}
			/// <summary>
			/// Gets the last element.
			/// </summary>
			public Release_Item Last
			{
				get { return new Release_Item(owner.GetElementLast(info)); }
			}
			/// <summary>
			/// Appends a new element.
			/// </summary>
			/// <returns>The new element</returns>
			public Release_Item Append()
			{
				return new Release_Item(owner.CreateElement(info));
			}
			/// <summary>
			/// Returns whether the element exists.
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			/// <summary>
			/// Number of elements.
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
			/// Removes the element at the specified position.
			/// </summary>
			/// <param name="index">The position to remove the element at.</param>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Gets an enumerator to all elements.
			/// </summary>
			/// <returns>An enumerator.</returns>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Release_Item.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// The member's meta information.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		} // class MemberElement_ReleaseItem 

		public SalesInvoiceMaterialItem.MemberElement_CUM CUM;
		public SalesInvoiceMaterialItem.MemberElement_PUM PUM;
		public SalesInvoiceMaterialItem.MemberElement_PartModel2 PartModel2;
		public SalesInvoiceMaterialItem.MemberElement_ModelByCustomer2 ModelByCustomer2;
		public SalesInvoiceMaterialItem.MemberElement_OrderItem OrderItem;
		public SalesInvoiceMaterialItem.MemberElement_ReleaseItem ReleaseItem;
	
	} // public class SalesInvoiceMaterialItem

} // namespace XmlV2Class.Prepedimento
