using altova = global::Altova;
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;


namespace XmlV2Class.Sales_Invoice_Material_Item
{

/// <summary>
/// <p>XML Schema complexType definition representing element type "PurchaseInvoiceMaterialItem"</p>
/// </summary>
public class PurchaseInvoiceMaterialItem : altova.Xml.TypeBase
{
	public MemberAttribute_Item Item;
	public MemberAttribute_InvoiceNumber InvoiceNumber;
	public MemberAttribute_Description2 Description2;
	public MemberAttribute_PUMQuantity PUMQuantity;
	public MemberAttribute_CUMQuantity CUMQuantity;
	public MemberAttribute_UnitaryPrice UnitaryPrice;
	public MemberAttribute_Amount Amount;
	public MemberAttribute_Taxes Taxes;
	public MemberAttribute_Total Total;
	public MemberAttribute_ReleaseReference ReleaseReference;
	public MemberElement_CUM CUM;
	public MemberElement_PUM PUM;
	public MemberElement_PartModel2 PartModel2;
	public MemberElement_PartBySupplier2 PartBySupplier2;
	public MemberElement_OrderItem OrderItem;
	public MemberElement_ReleaseItem ReleaseItem;

	public static new altova.Xml.Meta.ComplexType StaticInfo
	{
		get { return new altova.Xml.Meta.ComplexType(XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_PurchaseInvoiceMaterialItem]); }
	}

	public PurchaseInvoiceMaterialItem( XmlNode init ) : base( init )
	{
		InstantiateMembers();
	}
	
	private void InstantiateMembers()
	{
		Item = new MemberAttribute_Item(this, XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Item]);
		InvoiceNumber = new MemberAttribute_InvoiceNumber(this, XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_InvoiceNumber]);
		Description2 = new MemberAttribute_Description2(this, XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Description2]);
		PUMQuantity = new MemberAttribute_PUMQuantity(this, XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUMQuantity]);
		CUMQuantity = new MemberAttribute_CUMQuantity(this, XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUMQuantity]);
		UnitaryPrice = new MemberAttribute_UnitaryPrice(this, XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_UnitaryPrice]);
		Amount = new MemberAttribute_Amount(this, XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Amount]);
		Taxes = new MemberAttribute_Taxes(this, XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Taxes]);
		Total = new MemberAttribute_Total(this, XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Total]);
		ReleaseReference = new MemberAttribute_ReleaseReference(this, XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseReference]);
		CUM = new MemberElement_CUM(this, XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUM]);
		PUM = new MemberElement_PUM(this, XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUM]);
		PartModel2 = new MemberElement_PartModel2(this, XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartModel2]);
		PartBySupplier2 = new MemberElement_PartBySupplier2(this, XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartBySupplier2]);
		OrderItem = new MemberElement_OrderItem(this, XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_OrderItem]);
		ReleaseItem = new MemberElement_ReleaseItem(this, XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice_Material_Item.Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseItem]);
	}

	/// <summary>
	/// Enumerator for XmlV2Class.Sales_Invoice_Material_Item.PurchaseInvoiceMaterialItem using foreach
	/// </summary>
	internal new class Enumerator : EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base(inner)
		{
		}
		
		public override object Current
		{
			get
			{
				return new PurchaseInvoiceMaterialItem((XmlNode)InnerCurrent);
			}
		}
	}

	#region Attribute accessor methods
	
	public class MemberAttribute_Item
	{
		private altova.Xml.TypeBase owner;
		private altova.TypeInfo.MemberInfo info;
		
		public MemberAttribute_Item(altova.Xml.TypeBase owner, altova.TypeInfo.MemberInfo  info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public System.String Value
		{
			get { return (System.String)Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
		}
		
		/// <summary>
		/// Checks whether the attribute exists.
		/// </summary>
		/// <returns>true if the attribute exists, otherwise false.</returns>
		public bool Exists()
		{
			return owner.GetAttribute(info) != null;
		}
				
		/// <summary>
		/// Delete the attribute from the object.
		/// </summary>
		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		public altova.Xml.Meta.Attribute Info
		{
		get { return new altova.Xml.Meta.Attribute(info); }
		}
		
	}
	
	public class MemberAttribute_InvoiceNumber
	{
		private altova.Xml.TypeBase owner;
		private altova.TypeInfo.MemberInfo info;
		
		public MemberAttribute_InvoiceNumber(altova.Xml.TypeBase owner, altova.TypeInfo.MemberInfo  info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public System.String Value
		{
			get { return (System.String)Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
		}
		
		/// <summary>
		/// Checks whether the attribute exists.
		/// </summary>
		/// <returns>true if the attribute exists, otherwise false.</returns>
		public bool Exists()
		{
			return owner.GetAttribute(info) != null;
		}
				
		/// <summary>
		/// Delete the attribute from the object.
		/// </summary>
		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		public altova.Xml.Meta.Attribute Info
		{
		get { return new altova.Xml.Meta.Attribute(info); }
		}
		
	}
	
	public class MemberAttribute_Description2
	{
		private altova.Xml.TypeBase owner;
		private altova.TypeInfo.MemberInfo info;
		
		public MemberAttribute_Description2(altova.Xml.TypeBase owner, altova.TypeInfo.MemberInfo  info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public System.String Value
		{
			get { return (System.String)Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
		}
		
		/// <summary>
		/// Checks whether the attribute exists.
		/// </summary>
		/// <returns>true if the attribute exists, otherwise false.</returns>
		public bool Exists()
		{
			return owner.GetAttribute(info) != null;
		}
				
		/// <summary>
		/// Delete the attribute from the object.
		/// </summary>
		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		public altova.Xml.Meta.Attribute Info
		{
		get { return new altova.Xml.Meta.Attribute(info); }
		}
		
	}
	
	public class MemberAttribute_PUMQuantity
	{
		private altova.Xml.TypeBase owner;
		private altova.TypeInfo.MemberInfo info;
		
		public MemberAttribute_PUMQuantity(altova.Xml.TypeBase owner, altova.TypeInfo.MemberInfo  info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public System.Decimal Value
		{
			get { return (System.Decimal)Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
		}
		
		/// <summary>
		/// Checks whether the attribute exists.
		/// </summary>
		/// <returns>true if the attribute exists, otherwise false.</returns>
		public bool Exists()
		{
			return owner.GetAttribute(info) != null;
		}
				
		/// <summary>
		/// Delete the attribute from the object.
		/// </summary>
		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		public altova.Xml.Meta.Attribute Info
		{
		get { return new altova.Xml.Meta.Attribute(info); }
		}
		
	}
	
	public class MemberAttribute_CUMQuantity
	{
		private altova.Xml.TypeBase owner;
		private altova.TypeInfo.MemberInfo info;
		
		public MemberAttribute_CUMQuantity(altova.Xml.TypeBase owner, altova.TypeInfo.MemberInfo  info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public System.Decimal Value
		{
			get { return (System.Decimal)Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
		}
		
		/// <summary>
		/// Checks whether the attribute exists.
		/// </summary>
		/// <returns>true if the attribute exists, otherwise false.</returns>
		public bool Exists()
		{
			return owner.GetAttribute(info) != null;
		}
				
		/// <summary>
		/// Delete the attribute from the object.
		/// </summary>
		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		public altova.Xml.Meta.Attribute Info
		{
		get { return new altova.Xml.Meta.Attribute(info); }
		}
		
	}
	
	public class MemberAttribute_UnitaryPrice
	{
		private altova.Xml.TypeBase owner;
		private altova.TypeInfo.MemberInfo info;
		
		public MemberAttribute_UnitaryPrice(altova.Xml.TypeBase owner, altova.TypeInfo.MemberInfo  info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public System.Decimal Value
		{
			get { return (System.Decimal)Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
		}
		
		/// <summary>
		/// Checks whether the attribute exists.
		/// </summary>
		/// <returns>true if the attribute exists, otherwise false.</returns>
		public bool Exists()
		{
			return owner.GetAttribute(info) != null;
		}
				
		/// <summary>
		/// Delete the attribute from the object.
		/// </summary>
		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		public altova.Xml.Meta.Attribute Info
		{
		get { return new altova.Xml.Meta.Attribute(info); }
		}
		
	}
	
	public class MemberAttribute_Amount
	{
		private altova.Xml.TypeBase owner;
		private altova.TypeInfo.MemberInfo info;
		
		public MemberAttribute_Amount(altova.Xml.TypeBase owner, altova.TypeInfo.MemberInfo  info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public System.Decimal Value
		{
			get { return (System.Decimal)Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
		}
		
		/// <summary>
		/// Checks whether the attribute exists.
		/// </summary>
		/// <returns>true if the attribute exists, otherwise false.</returns>
		public bool Exists()
		{
			return owner.GetAttribute(info) != null;
		}
				
		/// <summary>
		/// Delete the attribute from the object.
		/// </summary>
		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		public altova.Xml.Meta.Attribute Info
		{
		get { return new altova.Xml.Meta.Attribute(info); }
		}
		
	}
	
	public class MemberAttribute_Taxes
	{
		private altova.Xml.TypeBase owner;
		private altova.TypeInfo.MemberInfo info;
		
		public MemberAttribute_Taxes(altova.Xml.TypeBase owner, altova.TypeInfo.MemberInfo  info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public System.Decimal Value
		{
			get { return (System.Decimal)Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
		}
		
		/// <summary>
		/// Checks whether the attribute exists.
		/// </summary>
		/// <returns>true if the attribute exists, otherwise false.</returns>
		public bool Exists()
		{
			return owner.GetAttribute(info) != null;
		}
				
		/// <summary>
		/// Delete the attribute from the object.
		/// </summary>
		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		public altova.Xml.Meta.Attribute Info
		{
		get { return new altova.Xml.Meta.Attribute(info); }
		}
		
	}
	
	public class MemberAttribute_Total
	{
		private altova.Xml.TypeBase owner;
		private altova.TypeInfo.MemberInfo info;
		
		public MemberAttribute_Total(altova.Xml.TypeBase owner, altova.TypeInfo.MemberInfo  info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public System.Decimal Value
		{
			get { return (System.Decimal)Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
		}
		
		/// <summary>
		/// Checks whether the attribute exists.
		/// </summary>
		/// <returns>true if the attribute exists, otherwise false.</returns>
		public bool Exists()
		{
			return owner.GetAttribute(info) != null;
		}
				
		/// <summary>
		/// Delete the attribute from the object.
		/// </summary>
		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		public altova.Xml.Meta.Attribute Info
		{
		get { return new altova.Xml.Meta.Attribute(info); }
		}
		
	}
	
	public class MemberAttribute_ReleaseReference
	{
		private altova.Xml.TypeBase owner;
		private altova.TypeInfo.MemberInfo info;
		
		public MemberAttribute_ReleaseReference(altova.Xml.TypeBase owner, altova.TypeInfo.MemberInfo  info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public System.String Value
		{
			get { return (System.String)Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
		}
		
		/// <summary>
		/// Checks whether the attribute exists.
		/// </summary>
		/// <returns>true if the attribute exists, otherwise false.</returns>
		public bool Exists()
		{
			return owner.GetAttribute(info) != null;
		}
				
		/// <summary>
		/// Delete the attribute from the object.
		/// </summary>
		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		public altova.Xml.Meta.Attribute Info
		{
		get { return new altova.Xml.Meta.Attribute(info); }
		}
		
	}
	#endregion // Attribute accessor methods
	
	#region Element accessor methods
	
	public class MemberElement_CUM : IEnumerable
	{
		private altova.Xml.TypeBase owner;
		private altova.TypeInfo.MemberInfo info;
		
		public MemberElement_CUM(altova.Xml.TypeBase owner, altova.TypeInfo.MemberInfo  info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Sales_Invoice_Material_Item.MeasureUnit this[int i]
		{
			get { return At(i); }
		}
		
		public XmlV2Class.Sales_Invoice_Material_Item.MeasureUnit At(int index)
		{
			return new XmlV2Class.Sales_Invoice_Material_Item.MeasureUnit(owner.GetElementAt(info,index));
		}

		public XmlV2Class.Sales_Invoice_Material_Item.MeasureUnit First
		{
			get
			{
				return new XmlV2Class.Sales_Invoice_Material_Item.MeasureUnit(owner.GetElementFirst(info));
			}
		}
		
		public XmlV2Class.Sales_Invoice_Material_Item.MeasureUnit Last
		{
			get
			{
				return new XmlV2Class.Sales_Invoice_Material_Item.MeasureUnit(owner.GetElementLast(info));
			}
		}
		
		public XmlV2Class.Sales_Invoice_Material_Item.MeasureUnit Append()
		{
			return new XmlV2Class.Sales_Invoice_Material_Item.MeasureUnit(owner.CreateElement(info));
		}

		/// <summary>
		/// Checks whether at least a single element exists.
		/// </summary>
		/// <returns>true if at least one element exists, otherwise false.</returns>
		public bool Exists
		{
			get
			{
				return Count > 0;
			}
		}

		/// <summary>
		/// Method for determining the number of elements the owner has.
		/// </summary>
		/// <returns>
		/// The Method returns the number of this element. Returns zero in case the element does not exist.
		/// </returns>
		public int Count
		{
			get
			{
				return owner.CountElement(info);
			}
		}

		/// <summary>
		/// Method for removing all elements.
		/// </summary>
		public void Remove()
		{
			owner.RemoveElement(info);
		}

		/// <summary>
		/// Method for removing a specific instance of the element
		/// </summary>
		/// <param name="index">
		/// Zero-based index of the element that will be removed.
		/// Must be a value greater than or equal to 0 and lesser than the value of the Count property.
		/// </param>
		public void RemoveAt( int index )
		{
			owner.RemoveElementAt(info, index);
		}
		
		public IEnumerator GetEnumerator()
		{
			return new XmlV2Class.Sales_Invoice_Material_Item.MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
		}

		public altova.Xml.Meta.Element Info
		{
		get { return new altova.Xml.Meta.Element(info); }
		}

	}
	
	public class MemberElement_PUM : IEnumerable
	{
		private altova.Xml.TypeBase owner;
		private altova.TypeInfo.MemberInfo info;
		
		public MemberElement_PUM(altova.Xml.TypeBase owner, altova.TypeInfo.MemberInfo  info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Sales_Invoice_Material_Item.MeasureUnit this[int i]
		{
			get { return At(i); }
		}
		
		public XmlV2Class.Sales_Invoice_Material_Item.MeasureUnit At(int index)
		{
			return new XmlV2Class.Sales_Invoice_Material_Item.MeasureUnit(owner.GetElementAt(info,index));
		}

		public XmlV2Class.Sales_Invoice_Material_Item.MeasureUnit First
		{
			get
			{
				return new XmlV2Class.Sales_Invoice_Material_Item.MeasureUnit(owner.GetElementFirst(info));
			}
		}
		
		public XmlV2Class.Sales_Invoice_Material_Item.MeasureUnit Last
		{
			get
			{
				return new XmlV2Class.Sales_Invoice_Material_Item.MeasureUnit(owner.GetElementLast(info));
			}
		}
		
		public XmlV2Class.Sales_Invoice_Material_Item.MeasureUnit Append()
		{
			return new XmlV2Class.Sales_Invoice_Material_Item.MeasureUnit(owner.CreateElement(info));
		}

		/// <summary>
		/// Checks whether at least a single element exists.
		/// </summary>
		/// <returns>true if at least one element exists, otherwise false.</returns>
		public bool Exists
		{
			get
			{
				return Count > 0;
			}
		}

		/// <summary>
		/// Method for determining the number of elements the owner has.
		/// </summary>
		/// <returns>
		/// The Method returns the number of this element. Returns zero in case the element does not exist.
		/// </returns>
		public int Count
		{
			get
			{
				return owner.CountElement(info);
			}
		}

		/// <summary>
		/// Method for removing all elements.
		/// </summary>
		public void Remove()
		{
			owner.RemoveElement(info);
		}

		/// <summary>
		/// Method for removing a specific instance of the element
		/// </summary>
		/// <param name="index">
		/// Zero-based index of the element that will be removed.
		/// Must be a value greater than or equal to 0 and lesser than the value of the Count property.
		/// </param>
		public void RemoveAt( int index )
		{
			owner.RemoveElementAt(info, index);
		}
		
		public IEnumerator GetEnumerator()
		{
			return new XmlV2Class.Sales_Invoice_Material_Item.MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
		}

		public altova.Xml.Meta.Element Info
		{
		get { return new altova.Xml.Meta.Element(info); }
		}

	}
	
	public class MemberElement_PartModel2 : IEnumerable
	{
		private altova.Xml.TypeBase owner;
		private altova.TypeInfo.MemberInfo info;
		
		public MemberElement_PartModel2(altova.Xml.TypeBase owner, altova.TypeInfo.MemberInfo  info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Sales_Invoice_Material_Item.PartModel this[int i]
		{
			get { return At(i); }
		}
		
		public XmlV2Class.Sales_Invoice_Material_Item.PartModel At(int index)
		{
			return new XmlV2Class.Sales_Invoice_Material_Item.PartModel(owner.GetElementAt(info,index));
		}

		public XmlV2Class.Sales_Invoice_Material_Item.PartModel First
		{
			get
			{
				return new XmlV2Class.Sales_Invoice_Material_Item.PartModel(owner.GetElementFirst(info));
			}
		}
		
		public XmlV2Class.Sales_Invoice_Material_Item.PartModel Last
		{
			get
			{
				return new XmlV2Class.Sales_Invoice_Material_Item.PartModel(owner.GetElementLast(info));
			}
		}
		
		public XmlV2Class.Sales_Invoice_Material_Item.PartModel Append()
		{
			return new XmlV2Class.Sales_Invoice_Material_Item.PartModel(owner.CreateElement(info));
		}

		/// <summary>
		/// Checks whether at least a single element exists.
		/// </summary>
		/// <returns>true if at least one element exists, otherwise false.</returns>
		public bool Exists
		{
			get
			{
				return Count > 0;
			}
		}

		/// <summary>
		/// Method for determining the number of elements the owner has.
		/// </summary>
		/// <returns>
		/// The Method returns the number of this element. Returns zero in case the element does not exist.
		/// </returns>
		public int Count
		{
			get
			{
				return owner.CountElement(info);
			}
		}

		/// <summary>
		/// Method for removing all elements.
		/// </summary>
		public void Remove()
		{
			owner.RemoveElement(info);
		}

		/// <summary>
		/// Method for removing a specific instance of the element
		/// </summary>
		/// <param name="index">
		/// Zero-based index of the element that will be removed.
		/// Must be a value greater than or equal to 0 and lesser than the value of the Count property.
		/// </param>
		public void RemoveAt( int index )
		{
			owner.RemoveElementAt(info, index);
		}
		
		public IEnumerator GetEnumerator()
		{
			return new XmlV2Class.Sales_Invoice_Material_Item.PartModel.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
		}

		public altova.Xml.Meta.Element Info
		{
		get { return new altova.Xml.Meta.Element(info); }
		}

	}
	
	public class MemberElement_PartBySupplier2 : IEnumerable
	{
		private altova.Xml.TypeBase owner;
		private altova.TypeInfo.MemberInfo info;
		
		public MemberElement_PartBySupplier2(altova.Xml.TypeBase owner, altova.TypeInfo.MemberInfo  info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Sales_Invoice_Material_Item.PartBySupplier this[int i]
		{
			get { return At(i); }
		}
		
		public XmlV2Class.Sales_Invoice_Material_Item.PartBySupplier At(int index)
		{
			return new XmlV2Class.Sales_Invoice_Material_Item.PartBySupplier(owner.GetElementAt(info,index));
		}

		public XmlV2Class.Sales_Invoice_Material_Item.PartBySupplier First
		{
			get
			{
				return new XmlV2Class.Sales_Invoice_Material_Item.PartBySupplier(owner.GetElementFirst(info));
			}
		}
		
		public XmlV2Class.Sales_Invoice_Material_Item.PartBySupplier Last
		{
			get
			{
				return new XmlV2Class.Sales_Invoice_Material_Item.PartBySupplier(owner.GetElementLast(info));
			}
		}
		
		public XmlV2Class.Sales_Invoice_Material_Item.PartBySupplier Append()
		{
			return new XmlV2Class.Sales_Invoice_Material_Item.PartBySupplier(owner.CreateElement(info));
		}

		/// <summary>
		/// Checks whether at least a single element exists.
		/// </summary>
		/// <returns>true if at least one element exists, otherwise false.</returns>
		public bool Exists
		{
			get
			{
				return Count > 0;
			}
		}

		/// <summary>
		/// Method for determining the number of elements the owner has.
		/// </summary>
		/// <returns>
		/// The Method returns the number of this element. Returns zero in case the element does not exist.
		/// </returns>
		public int Count
		{
			get
			{
				return owner.CountElement(info);
			}
		}

		/// <summary>
		/// Method for removing all elements.
		/// </summary>
		public void Remove()
		{
			owner.RemoveElement(info);
		}

		/// <summary>
		/// Method for removing a specific instance of the element
		/// </summary>
		/// <param name="index">
		/// Zero-based index of the element that will be removed.
		/// Must be a value greater than or equal to 0 and lesser than the value of the Count property.
		/// </param>
		public void RemoveAt( int index )
		{
			owner.RemoveElementAt(info, index);
		}
		
		public IEnumerator GetEnumerator()
		{
			return new XmlV2Class.Sales_Invoice_Material_Item.PartBySupplier.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
		}

		public altova.Xml.Meta.Element Info
		{
		get { return new altova.Xml.Meta.Element(info); }
		}

	}
	
	public class MemberElement_OrderItem : IEnumerable
	{
		private altova.Xml.TypeBase owner;
		private altova.TypeInfo.MemberInfo info;
		
		public MemberElement_OrderItem(altova.Xml.TypeBase owner, altova.TypeInfo.MemberInfo  info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Sales_Invoice_Material_Item.Purchase_Order_Item this[int i]
		{
			get { return At(i); }
		}
		
		public XmlV2Class.Sales_Invoice_Material_Item.Purchase_Order_Item At(int index)
		{
			return new XmlV2Class.Sales_Invoice_Material_Item.Purchase_Order_Item(owner.GetElementAt(info,index));
		}

		public XmlV2Class.Sales_Invoice_Material_Item.Purchase_Order_Item First
		{
			get
			{
				return new XmlV2Class.Sales_Invoice_Material_Item.Purchase_Order_Item(owner.GetElementFirst(info));
			}
		}
		
		public XmlV2Class.Sales_Invoice_Material_Item.Purchase_Order_Item Last
		{
			get
			{
				return new XmlV2Class.Sales_Invoice_Material_Item.Purchase_Order_Item(owner.GetElementLast(info));
			}
		}
		
		public XmlV2Class.Sales_Invoice_Material_Item.Purchase_Order_Item Append()
		{
			return new XmlV2Class.Sales_Invoice_Material_Item.Purchase_Order_Item(owner.CreateElement(info));
		}

		/// <summary>
		/// Checks whether at least a single element exists.
		/// </summary>
		/// <returns>true if at least one element exists, otherwise false.</returns>
		public bool Exists
		{
			get
			{
				return Count > 0;
			}
		}

		/// <summary>
		/// Method for determining the number of elements the owner has.
		/// </summary>
		/// <returns>
		/// The Method returns the number of this element. Returns zero in case the element does not exist.
		/// </returns>
		public int Count
		{
			get
			{
				return owner.CountElement(info);
			}
		}

		/// <summary>
		/// Method for removing all elements.
		/// </summary>
		public void Remove()
		{
			owner.RemoveElement(info);
		}

		/// <summary>
		/// Method for removing a specific instance of the element
		/// </summary>
		/// <param name="index">
		/// Zero-based index of the element that will be removed.
		/// Must be a value greater than or equal to 0 and lesser than the value of the Count property.
		/// </param>
		public void RemoveAt( int index )
		{
			owner.RemoveElementAt(info, index);
		}
		
		public IEnumerator GetEnumerator()
		{
			return new XmlV2Class.Sales_Invoice_Material_Item.Purchase_Order_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
		}

		public altova.Xml.Meta.Element Info
		{
		get { return new altova.Xml.Meta.Element(info); }
		}

	}
	
	public class MemberElement_ReleaseItem : IEnumerable
	{
		private altova.Xml.TypeBase owner;
		private altova.TypeInfo.MemberInfo info;
		
		public MemberElement_ReleaseItem(altova.Xml.TypeBase owner, altova.TypeInfo.MemberInfo  info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Sales_Invoice_Material_Item.Release_Item this[int i]
		{
			get { return At(i); }
		}
		
		public XmlV2Class.Sales_Invoice_Material_Item.Release_Item At(int index)
		{
			return new XmlV2Class.Sales_Invoice_Material_Item.Release_Item(owner.GetElementAt(info,index));
		}

		public XmlV2Class.Sales_Invoice_Material_Item.Release_Item First
		{
			get
			{
				return new XmlV2Class.Sales_Invoice_Material_Item.Release_Item(owner.GetElementFirst(info));
			}
		}
		
		public XmlV2Class.Sales_Invoice_Material_Item.Release_Item Last
		{
			get
			{
				return new XmlV2Class.Sales_Invoice_Material_Item.Release_Item(owner.GetElementLast(info));
			}
		}
		
		public XmlV2Class.Sales_Invoice_Material_Item.Release_Item Append()
		{
			return new XmlV2Class.Sales_Invoice_Material_Item.Release_Item(owner.CreateElement(info));
		}

		/// <summary>
		/// Checks whether at least a single element exists.
		/// </summary>
		/// <returns>true if at least one element exists, otherwise false.</returns>
		public bool Exists
		{
			get
			{
				return Count > 0;
			}
		}

		/// <summary>
		/// Method for determining the number of elements the owner has.
		/// </summary>
		/// <returns>
		/// The Method returns the number of this element. Returns zero in case the element does not exist.
		/// </returns>
		public int Count
		{
			get
			{
				return owner.CountElement(info);
			}
		}

		/// <summary>
		/// Method for removing all elements.
		/// </summary>
		public void Remove()
		{
			owner.RemoveElement(info);
		}

		/// <summary>
		/// Method for removing a specific instance of the element
		/// </summary>
		/// <param name="index">
		/// Zero-based index of the element that will be removed.
		/// Must be a value greater than or equal to 0 and lesser than the value of the Count property.
		/// </param>
		public void RemoveAt( int index )
		{
			owner.RemoveElementAt(info, index);
		}
		
		public IEnumerator GetEnumerator()
		{
			return new XmlV2Class.Sales_Invoice_Material_Item.Release_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
		}

		public altova.Xml.Meta.Element Info
		{
		get { return new altova.Xml.Meta.Element(info); }
		}

	}
	
	public void SetXsiType()
	{
		Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("PurchaseInvoiceMaterialItem", ""));
	}
	
	#endregion // Element accessor methods
}
}
