using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Altova;
using Altova.Types;
using Altova.Xml;
using Altova.TypeInfo;

namespace XmlV2Class.Yard_Reception
{
	#region XML Complex Type Element PurchaseInvoiceMaterialItem
	public class PurchaseInvoiceMaterialItem : Altova.Xml.TypeBase
	{
		#region XML Attribute Item
		public MemberAttribute_Item Item;
		#endregion
		#region XML Attribute InvoiceNumber
		public MemberAttribute_InvoiceNumber InvoiceNumber;
		#endregion
		#region XML Attribute Description2
		public MemberAttribute_Description2 Description2;
		#endregion
		#region XML Attribute PUMQuantity
		public MemberAttribute_PUMQuantity PUMQuantity;
		#endregion
		#region XML Attribute CUMQuantity
		public MemberAttribute_CUMQuantity CUMQuantity;
		#endregion
		#region XML Attribute UnitaryPrice
		public MemberAttribute_UnitaryPrice UnitaryPrice;
		#endregion
		#region XML Attribute Amount
		public MemberAttribute_Amount Amount;
		#endregion
		#region XML Attribute Taxes
		public MemberAttribute_Taxes Taxes;
		#endregion
		#region XML Attribute Total
		public MemberAttribute_Total Total;
		#endregion
		#region XML Attribute ReleaseReference
		public MemberAttribute_ReleaseReference ReleaseReference;
		#endregion
		#region XML Element CUM
		public MemberElement_CUM CUM;
		#endregion
		#region XML Element PUM
		public MemberElement_PUM PUM;
		#endregion
		#region XML Element PartModel2
		public MemberElement_PartModel2 PartModel2;
		#endregion
		#region XML Element PartBySupplier2
		public MemberElement_PartBySupplier2 PartBySupplier2;
		#endregion
		#region XML Element OrderItem
		public MemberElement_OrderItem OrderItem;
		#endregion
		#region XML Element ReleaseItem
		public MemberElement_ReleaseItem ReleaseItem;
		#endregion
		#region Constructor
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Yard_Reception.Yard_Reception_TypeInfo.binder.Types[Yard_Reception.Yard_Reception_TypeInfo._altova_ti_altova_PurchaseInvoiceMaterialItem]);}}

		public PurchaseInvoiceMaterialItem(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
			Item = new MemberAttribute_Item(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Item]); // member initializer for MemberAttribute

			InvoiceNumber = new MemberAttribute_InvoiceNumber(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_InvoiceNumber]); // member initializer for MemberAttribute

			Description2 = new MemberAttribute_Description2(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Description2]); // member initializer for MemberAttribute

			PUMQuantity = new MemberAttribute_PUMQuantity(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUMQuantity]); // member initializer for MemberAttribute

			CUMQuantity = new MemberAttribute_CUMQuantity(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUMQuantity]); // member initializer for MemberAttribute

			UnitaryPrice = new MemberAttribute_UnitaryPrice(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_UnitaryPrice]); // member initializer for MemberAttribute

			Amount = new MemberAttribute_Amount(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Amount]); // member initializer for MemberAttribute

			Taxes = new MemberAttribute_Taxes(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Taxes]); // member initializer for MemberAttribute

			Total = new MemberAttribute_Total(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Total]); // member initializer for MemberAttribute

			ReleaseReference = new MemberAttribute_ReleaseReference(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseReference]); // member initializer for MemberAttribute

			CUM = new MemberElement_CUM(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUM]); // member initializer for MemberElement

			PUM = new MemberElement_PUM(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUM]); // member initializer for MemberElement

			PartModel2 = new MemberElement_PartModel2(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartModel2]); // member initializer for MemberElement

			PartBySupplier2 = new MemberElement_PartBySupplier2(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartBySupplier2]); // member initializer for MemberElement
		
			OrderItem = new MemberElement_OrderItem(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_OrderItem]); // member initializer for MemberElement

			ReleaseItem = new MemberElement_ReleaseItem(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseItem]); // member initializer for MemberElement
		}
		
		#endregion // Constructor

		// Set xsi:type attribute
		public void SetXsiType ()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("PurchaseInvoiceMaterialItem", ""));
		}

#region XML Accessor Wrapper class for PurchaseInvoiceMaterialItem
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}

      public override object Current
      {
        get 
        {
          return new PurchaseInvoiceMaterialItem(((System.Xml.XmlNode)this.InnerCurrent));
        }
      }
		}
#endregion

#region XML Attribute Accessor class for Item
		public class MemberAttribute_Item
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					System.Xml.XmlAttribute attr = XmlTreeOperations.FindAttribute(owner.Node, this.info);

					return (string) (XmlTreeOperations.CastToString(attr, this.info));
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, this.info, value);
				}
			}

			/// <summary>
			/// Check if optional attribute exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}

			/// <summary>
			/// Remove attribute from element.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			public Altova.Xml.Meta.Attribute Info { get {return new Altova.Xml.Meta.Attribute(info);}}
		} // MemberAttribute_Item
#endregion // MemberAttribute_Item
#region XML Attribute Accessor class for InvoiceNumber
		public class MemberAttribute_InvoiceNumber
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_InvoiceNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					System.Xml.XmlAttribute attr = XmlTreeOperations.FindAttribute(owner.Node, this.info);

					return (string) (XmlTreeOperations.CastToString(attr, this.info));
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, this.info, value);
				}
			}

			/// <summary>
			/// Check if optional attribute exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}

			/// <summary>
			/// Remove attribute from element.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			public Altova.Xml.Meta.Attribute Info { get {return new Altova.Xml.Meta.Attribute(info);}}
		} // MemberAttribute_InvoiceNumber
#endregion // MemberAttribute_InvoiceNumber
#region XML Attribute Accessor class for Description2
		public class MemberAttribute_Description2
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					System.Xml.XmlAttribute attr = XmlTreeOperations.FindAttribute(owner.Node, this.info);

					return (string) (XmlTreeOperations.CastToString(attr, this.info));
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, this.info, value);
				}
			}

			/// <summary>
			/// Check if optional attribute exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}

			/// <summary>
			/// Remove attribute from element.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			public Altova.Xml.Meta.Attribute Info { get {return new Altova.Xml.Meta.Attribute(info);}}
		} // MemberAttribute_Description2
#endregion // MemberAttribute_Description2
#region XML Attribute Accessor class for PUMQuantity
		public class MemberAttribute_PUMQuantity
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_PUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
				get
				{
					System.Xml.XmlAttribute attr = XmlTreeOperations.FindAttribute(owner.Node, this.info);

					return (decimal) (XmlTreeOperations.CastToDecimal(attr, this.info));
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, this.info, value);
				}
			}

			/// <summary>
			/// Check if optional attribute exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}

			/// <summary>
			/// Remove attribute from element.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			public Altova.Xml.Meta.Attribute Info { get {return new Altova.Xml.Meta.Attribute(info);}}
		} // MemberAttribute_PUMQuantity
#endregion // MemberAttribute_PUMQuantity
#region XML Attribute Accessor class for CUMQuantity
		public class MemberAttribute_CUMQuantity
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
				get
				{
					System.Xml.XmlAttribute attr = XmlTreeOperations.FindAttribute(owner.Node, this.info);

					return (decimal) (XmlTreeOperations.CastToDecimal(attr, this.info));
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, this.info, value);
				}
			}

			/// <summary>
			/// Check if optional attribute exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}

			/// <summary>
			/// Remove attribute from element.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			public Altova.Xml.Meta.Attribute Info { get {return new Altova.Xml.Meta.Attribute(info);}}
		} // MemberAttribute_CUMQuantity
#endregion // MemberAttribute_CUMQuantity
#region XML Attribute Accessor class for UnitaryPrice
		public class MemberAttribute_UnitaryPrice
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_UnitaryPrice(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
				get
				{
					System.Xml.XmlAttribute attr = XmlTreeOperations.FindAttribute(owner.Node, this.info);

					return (decimal) (XmlTreeOperations.CastToDecimal(attr, this.info));
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, this.info, value);
				}
			}

			/// <summary>
			/// Check if optional attribute exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}

			/// <summary>
			/// Remove attribute from element.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			public Altova.Xml.Meta.Attribute Info { get {return new Altova.Xml.Meta.Attribute(info);}}
		} // MemberAttribute_UnitaryPrice
#endregion // MemberAttribute_UnitaryPrice
#region XML Attribute Accessor class for Amount
		public class MemberAttribute_Amount
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Amount(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
				get
				{
					System.Xml.XmlAttribute attr = XmlTreeOperations.FindAttribute(owner.Node, this.info);

					return (decimal) (XmlTreeOperations.CastToDecimal(attr, this.info));
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, this.info, value);
				}
			}

			/// <summary>
			/// Check if optional attribute exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}

			/// <summary>
			/// Remove attribute from element.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			public Altova.Xml.Meta.Attribute Info { get {return new Altova.Xml.Meta.Attribute(info);}}
		} // MemberAttribute_Amount
#endregion // MemberAttribute_Amount
#region XML Attribute Accessor class for Taxes
		public class MemberAttribute_Taxes
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Taxes(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
				get
				{
					System.Xml.XmlAttribute attr = XmlTreeOperations.FindAttribute(owner.Node, this.info);

					return (decimal) (XmlTreeOperations.CastToDecimal(attr, this.info));
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, this.info, value);
				}
			}

			/// <summary>
			/// Check if optional attribute exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}

			/// <summary>
			/// Remove attribute from element.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			public Altova.Xml.Meta.Attribute Info { get {return new Altova.Xml.Meta.Attribute(info);}}
		} // MemberAttribute_Taxes
#endregion // MemberAttribute_Taxes
#region XML Attribute Accessor class for Total
		public class MemberAttribute_Total
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Total(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
				get
				{
					System.Xml.XmlAttribute attr = XmlTreeOperations.FindAttribute(owner.Node, this.info);

					return (decimal) (XmlTreeOperations.CastToDecimal(attr, this.info));
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, this.info, value);
				}
			}

			/// <summary>
			/// Check if optional attribute exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}

			/// <summary>
			/// Remove attribute from element.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			public Altova.Xml.Meta.Attribute Info { get {return new Altova.Xml.Meta.Attribute(info);}}
		} // MemberAttribute_Total
#endregion // MemberAttribute_Total
#region XML Attribute Accessor class for ReleaseReference
		public class MemberAttribute_ReleaseReference
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ReleaseReference(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					System.Xml.XmlAttribute attr = XmlTreeOperations.FindAttribute(owner.Node, this.info);

					return (string) (XmlTreeOperations.CastToString(attr, this.info));
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, this.info, value);
				}
			}

			/// <summary>
			/// Check if optional attribute exists.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}

			/// <summary>
			/// Remove attribute from element.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			public Altova.Xml.Meta.Attribute Info { get {return new Altova.Xml.Meta.Attribute(info);}}
		} // MemberAttribute_ReleaseReference
#endregion // MemberAttribute_ReleaseReference
#region XML Element Accessor class for CUM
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
			/// Retrieves the CUM with the specified index. Index range: from 0 to Count-1.
			/// </summary>
			public MeasureUnit this[int i] { get{return At(i);} }

			/// <summary>
			/// Get the CUM with the specified index. Index range: from 0 to Count-1.
			/// </summary>
			public MeasureUnit At(int index)
			{
				return new MeasureUnit(owner.GetElementAt(this.info, index));
			}
			
			/// <summary>
			/// Get first element. 
			/// </summary>
			public MeasureUnit First
			{
				get
				{
				  return new MeasureUnit(owner.GetElementFirst(this.info));
				}
			}

			/// <summary>
			/// Get last element. 
			/// </summary>
			public MeasureUnit Last
			{
				get
				{
				  return new MeasureUnit(owner.GetElementLast(this.info));
				}
			}
			
			/// <summary>
			/// Get new trailing element.
			/// </summary>
			public MeasureUnit Append()
			{
				return new MeasureUnit(owner.CreateElement(this.info));
			}
			
			/// <summary>
			/// Check if there are any matching elements.
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			
			/// <summary>
			/// Property Count 
			/// </summary>
			public int Count
			{
				get
				{
				  return owner.CountElement(info);
				}
			}
			
			/// <summary>
			/// Remove all matching occurrences.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(this.info);
			}

			/// <summary>
			/// Remove element at specified index.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Get enumerator object.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
			  return new MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, this.info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info { get {return new Altova.Xml.Meta.Element(info);}}
		} // MemberElement_CUM
#endregion // MemberElement_CUM
#region XML Element Accessor class for PUM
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
			/// Retrieves the PUM with the specified index. Index range: from 0 to Count-1.
			/// </summary>
			public MeasureUnit this[int i] { get{return At(i);} }

			/// <summary>
			/// Get the PUM with the specified index. Index range: from 0 to Count-1.
			/// </summary>
			public MeasureUnit At(int index)
			{
				return new MeasureUnit(owner.GetElementAt(this.info, index));
			}
			
			/// <summary>
			/// Get first element. 
			/// </summary>
			public MeasureUnit First
			{
				get
				{
				  return new MeasureUnit(owner.GetElementFirst(this.info));
				}
			}

			/// <summary>
			/// Get last element. 
			/// </summary>
			public MeasureUnit Last
			{
				get
				{
				  return new MeasureUnit(owner.GetElementLast(this.info));
				}
			}
			
			/// <summary>
			/// Get new trailing element.
			/// </summary>
			public MeasureUnit Append()
			{
				return new MeasureUnit(owner.CreateElement(this.info));
			}
			
			/// <summary>
			/// Check if there are any matching elements.
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			
			/// <summary>
			/// Property Count 
			/// </summary>
			public int Count
			{
				get
				{
				  return owner.CountElement(info);
				}
			}
			
			/// <summary>
			/// Remove all matching occurrences.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(this.info);
			}

			/// <summary>
			/// Remove element at specified index.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Get enumerator object.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
			  return new MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, this.info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info { get {return new Altova.Xml.Meta.Element(info);}}
		} // MemberElement_PUM
#endregion // MemberElement_PUM
#region XML Element Accessor class for PartModel2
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
			/// Retrieves the PartModel with the specified index. Index range: from 0 to Count-1.
			/// </summary>
			public PartModel this[int i] { get{return At(i);} }

			/// <summary>
			/// Get the PartModel with the specified index. Index range: from 0 to Count-1.
			/// </summary>
			public PartModel At(int index)
			{
				return new PartModel(owner.GetElementAt(this.info, index));
			}
			
			/// <summary>
			/// Get first element. 
			/// </summary>
			public PartModel First
			{
				get
				{
				  return new PartModel(owner.GetElementFirst(this.info));
				}
			}

			/// <summary>
			/// Get last element. 
			/// </summary>
			public PartModel Last
			{
				get
				{
				  return new PartModel(owner.GetElementLast(this.info));
				}
			}
			
			/// <summary>
			/// Get new trailing element.
			/// </summary>
			public PartModel Append()
			{
				return new PartModel(owner.CreateElement(this.info));
			}
			
			/// <summary>
			/// Check if there are any matching elements.
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			
			/// <summary>
			/// Property Count 
			/// </summary>
			public int Count
			{
				get
				{
				  return owner.CountElement(info);
				}
			}
			
			/// <summary>
			/// Remove all matching occurrences.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(this.info);
			}

			/// <summary>
			/// Remove element at specified index.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Get enumerator object.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
			  return new PartModel.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, this.info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info { get {return new Altova.Xml.Meta.Element(info);}}
		} // MemberElement_PartModel2
#endregion // MemberElement_PartModel2
#region XML Element Accessor class for PartBySupplier2
		public class MemberElement_PartBySupplier2 : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberElement_PartBySupplier2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Retrieves the PartBySupplier with the specified index. Index range: from 0 to Count-1.
			/// </summary>
			public PartBySupplier this[int i] { get{return At(i);} }

			/// <summary>
			/// Get the PartBySupplier with the specified index. Index range: from 0 to Count-1.
			/// </summary>
			public PartBySupplier At(int index)
			{
				return new PartBySupplier(owner.GetElementAt(this.info, index));
			}
			
			/// <summary>
			/// Get first element. 
			/// </summary>
			public PartBySupplier First
			{
				get
				{
				  return new PartBySupplier(owner.GetElementFirst(this.info));
				}
			}

			/// <summary>
			/// Get last element. 
			/// </summary>
			public PartBySupplier Last
			{
				get
				{
				  return new PartBySupplier(owner.GetElementLast(this.info));
				}
			}
			
			/// <summary>
			/// Get new trailing element.
			/// </summary>
			public PartBySupplier Append()
			{
				return new PartBySupplier(owner.CreateElement(this.info));
			}
			
			/// <summary>
			/// Check if there are any matching elements.
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			
			/// <summary>
			/// Property Count 
			/// </summary>
			public int Count
			{
				get
				{
				  return owner.CountElement(info);
				}
			}
			
			/// <summary>
			/// Remove all matching occurrences.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(this.info);
			}

			/// <summary>
			/// Remove element at specified index.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Get enumerator object.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
			  return new PartBySupplier.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, this.info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info { get {return new Altova.Xml.Meta.Element(info);}}
		} // MemberElement_PartBySupplier2
#endregion // MemberElement_PartBySupplier2
#region XML Element Accessor class for OrderItem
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
			/// Retrieves the OrderItem with the specified index. Index range: from 0 to Count-1.
			/// </summary>
			public Purchase_Order_Item this[int i] { get{return At(i);} }

			/// <summary>
			/// Get the OrderItem with the specified index. Index range: from 0 to Count-1.
			/// </summary>
			public Purchase_Order_Item At(int index)
			{
				return new Purchase_Order_Item(owner.GetElementAt(this.info, index));
			}
			
			/// <summary>
			/// Get first element. 
			/// </summary>
			public Purchase_Order_Item First
			{
				get
				{
				  return new Purchase_Order_Item(owner.GetElementFirst(this.info));
				}
			}

			/// <summary>
			/// Get last element. 
			/// </summary>
			public Purchase_Order_Item Last
			{
				get
				{
				  return new Purchase_Order_Item(owner.GetElementLast(this.info));
				}
			}
			
			/// <summary>
			/// Get new trailing element.
			/// </summary>
			public Purchase_Order_Item Append()
			{
				return new Purchase_Order_Item(owner.CreateElement(this.info));
			}
			
			/// <summary>
			/// Check if there are any matching elements.
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			
			/// <summary>
			/// Property Count 
			/// </summary>
			public int Count
			{
				get
				{
				  return owner.CountElement(info);
				}
			}
			
			/// <summary>
			/// Remove all matching occurrences.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(this.info);
			}

			/// <summary>
			/// Remove element at specified index.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Get enumerator object.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
			  return new Purchase_Order_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, this.info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info { get {return new Altova.Xml.Meta.Element(info);}}
		} // MemberElement_OrderItem
#endregion // MemberElement_OrderItem
#region XML Element Accessor class for ReleaseItem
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
			/// Retrieves the ReleaseItem with the specified index. Index range: from 0 to Count-1.
			/// </summary>
			public Release_Item this[int i] { get{return At(i);} }

			/// <summary>
			/// Get the ReleaseItem with the specified index. Index range: from 0 to Count-1.
			/// </summary>
			public Release_Item At(int index)
			{
				return new Release_Item(owner.GetElementAt(this.info, index));
			}
			
			/// <summary>
			/// Get first element. 
			/// </summary>
			public Release_Item First
			{
				get
				{
				  return new Release_Item(owner.GetElementFirst(this.info));
				}
			}

			/// <summary>
			/// Get last element. 
			/// </summary>
			public Release_Item Last
			{
				get
				{
				  return new Release_Item(owner.GetElementLast(this.info));
				}
			}
			
			/// <summary>
			/// Get new trailing element.
			/// </summary>
			public Release_Item Append()
			{
				return new Release_Item(owner.CreateElement(this.info));
			}
			
			/// <summary>
			/// Check if there are any matching elements.
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			
			/// <summary>
			/// Property Count 
			/// </summary>
			public int Count
			{
				get
				{
				  return owner.CountElement(info);
				}
			}
			
			/// <summary>
			/// Remove all matching occurrences.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(this.info);
			}

			/// <summary>
			/// Remove element at specified index.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Get enumerator object.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
			  return new Release_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, this.info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info { get {return new Altova.Xml.Meta.Element(info);}}
		} // MemberElement_ReleaseItem
#endregion // MemberElement_ReleaseItem
	}
	#endregion // XML Complex Type Element PurchaseInvoiceMaterialItem

} // namespace XmlV2Class.Yard_Reception
