using System;
using Altova.Types;

namespace XmlV2Class.Sales_Invoice_Material_Item
{

	public class SalesInvoiceMaterialItem : Altova.Xml.TypeBase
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
		public MemberElement_ModelByCustomer2 ModelByCustomer2;
		public MemberElement_OrderItem OrderItem;
		public MemberElement_ReleaseItem ReleaseItem;


		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get	{ return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_SalesInvoiceMaterialItem]); }
		}

		public SalesInvoiceMaterialItem(System.Xml.XmlNode init) : base(init) 
		{	
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			Item = new MemberAttribute_Item(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_Item]);
			InvoiceNumber = new MemberAttribute_InvoiceNumber(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_InvoiceNumber]);
			Description2 = new MemberAttribute_Description2(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_Description2]);
			PUMQuantity = new MemberAttribute_PUMQuantity(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_PUMQuantity]);
			CUMQuantity = new MemberAttribute_CUMQuantity(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_CUMQuantity]);
			UnitaryPrice = new MemberAttribute_UnitaryPrice(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_UnitaryPrice]);
			Amount = new MemberAttribute_Amount(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_Amount]);
			Taxes = new MemberAttribute_Taxes(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_Taxes]);
			Total = new MemberAttribute_Total(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_Total]);
			ReleaseReference = new MemberAttribute_ReleaseReference(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_ReleaseReference]);
			CUM = new MemberElement_CUM(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_CUM]);
			PUM = new MemberElement_PUM(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_PUM]);
			PartModel2 = new MemberElement_PartModel2(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_PartModel2]);
			ModelByCustomer2 = new MemberElement_ModelByCustomer2(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_ModelByCustomer2]);
			OrderItem = new MemberElement_OrderItem(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_OrderItem]);
			ReleaseItem = new MemberElement_ReleaseItem(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_ReleaseItem]);
		}


		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("SalesInvoiceMaterialItem", ""));
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new SalesInvoiceMaterialItem((System.Xml.XmlNode) InnerCurrent); } }

		}


		public class MemberAttribute_Item
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{ this.owner = owner; this.info = info; }

			/// Stringvalue
			/// <summary>
			/// Getter for attribute value.
			/// </summary>
			public string Value
			{			
				get 
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}


			/// <summary>
			/// Returns true if the attribute exists, otherwise false.
            /// <para>Attribute type is: string</para>
			/// </summary>
			/// <returns>true if attribute exists, otherwise false</returns>
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}


            /// <summary>
            /// Removes attribute from instance document. Call Exists() first to ensure attribute is really present.
            /// <para>Attribute type is: string</para>
            /// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }

		}
		public class MemberAttribute_InvoiceNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_InvoiceNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{ this.owner = owner; this.info = info; }

			/// Stringvalue
			/// <summary>
			/// Getter for attribute value.
			/// </summary>
			public string Value
			{			
				get 
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}


			/// <summary>
			/// Returns true if the attribute exists, otherwise false.
            /// <para>Attribute type is: string</para>
			/// </summary>
			/// <returns>true if attribute exists, otherwise false</returns>
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}


            /// <summary>
            /// Removes attribute from instance document. Call Exists() first to ensure attribute is really present.
            /// <para>Attribute type is: string</para>
            /// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }

		}
		public class MemberAttribute_Description2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{ this.owner = owner; this.info = info; }

			/// Stringvalue
			/// <summary>
			/// Getter for attribute value.
			/// </summary>
			public string Value
			{			
				get 
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}


			/// <summary>
			/// Returns true if the attribute exists, otherwise false.
            /// <para>Attribute type is: string</para>
			/// </summary>
			/// <returns>true if attribute exists, otherwise false</returns>
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}


            /// <summary>
            /// Removes attribute from instance document. Call Exists() first to ensure attribute is really present.
            /// <para>Attribute type is: string</para>
            /// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }

		}
		public class MemberAttribute_PUMQuantity
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_PUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{ this.owner = owner; this.info = info; }

			/// xs:decimal value
			/// <summary>
			/// Getter for attribute value.
			/// </summary>
			public decimal Value
			{			
				get 
				{
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}


			/// <summary>
			/// Returns true if the attribute exists, otherwise false.
            /// <para>Attribute type is: xs:decimal</para>
			/// </summary>
			/// <returns>true if attribute exists, otherwise false</returns>
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}


            /// <summary>
            /// Removes attribute from instance document. Call Exists() first to ensure attribute is really present.
            /// <para>Attribute type is: xs:decimal</para>
            /// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }

		}
		public class MemberAttribute_CUMQuantity
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{ this.owner = owner; this.info = info; }

			/// xs:decimal value
			/// <summary>
			/// Getter for attribute value.
			/// </summary>
			public decimal Value
			{			
				get 
				{
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}


			/// <summary>
			/// Returns true if the attribute exists, otherwise false.
            /// <para>Attribute type is: xs:decimal</para>
			/// </summary>
			/// <returns>true if attribute exists, otherwise false</returns>
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}


            /// <summary>
            /// Removes attribute from instance document. Call Exists() first to ensure attribute is really present.
            /// <para>Attribute type is: xs:decimal</para>
            /// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }

		}
		public class MemberAttribute_UnitaryPrice
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_UnitaryPrice(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{ this.owner = owner; this.info = info; }

			/// xs:decimal value
			/// <summary>
			/// Getter for attribute value.
			/// </summary>
			public decimal Value
			{			
				get 
				{
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}


			/// <summary>
			/// Returns true if the attribute exists, otherwise false.
            /// <para>Attribute type is: xs:decimal</para>
			/// </summary>
			/// <returns>true if attribute exists, otherwise false</returns>
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}


            /// <summary>
            /// Removes attribute from instance document. Call Exists() first to ensure attribute is really present.
            /// <para>Attribute type is: xs:decimal</para>
            /// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }

		}
		public class MemberAttribute_Amount
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Amount(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{ this.owner = owner; this.info = info; }

			/// xs:decimal value
			/// <summary>
			/// Getter for attribute value.
			/// </summary>
			public decimal Value
			{			
				get 
				{
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}


			/// <summary>
			/// Returns true if the attribute exists, otherwise false.
            /// <para>Attribute type is: xs:decimal</para>
			/// </summary>
			/// <returns>true if attribute exists, otherwise false</returns>
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}


            /// <summary>
            /// Removes attribute from instance document. Call Exists() first to ensure attribute is really present.
            /// <para>Attribute type is: xs:decimal</para>
            /// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }

		}
		public class MemberAttribute_Taxes
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Taxes(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{ this.owner = owner; this.info = info; }

			/// xs:decimal value
			/// <summary>
			/// Getter for attribute value.
			/// </summary>
			public decimal Value
			{			
				get 
				{
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}


			/// <summary>
			/// Returns true if the attribute exists, otherwise false.
            /// <para>Attribute type is: xs:decimal</para>
			/// </summary>
			/// <returns>true if attribute exists, otherwise false</returns>
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}


            /// <summary>
            /// Removes attribute from instance document. Call Exists() first to ensure attribute is really present.
            /// <para>Attribute type is: xs:decimal</para>
            /// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }

		}
		public class MemberAttribute_Total
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Total(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{ this.owner = owner; this.info = info; }

			/// xs:decimal value
			/// <summary>
			/// Getter for attribute value.
			/// </summary>
			public decimal Value
			{			
				get 
				{
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}


			/// <summary>
			/// Returns true if the attribute exists, otherwise false.
            /// <para>Attribute type is: xs:decimal</para>
			/// </summary>
			/// <returns>true if attribute exists, otherwise false</returns>
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}


            /// <summary>
            /// Removes attribute from instance document. Call Exists() first to ensure attribute is really present.
            /// <para>Attribute type is: xs:decimal</para>
            /// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }

		}
		public class MemberAttribute_ReleaseReference
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ReleaseReference(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{ this.owner = owner; this.info = info; }

			/// Stringvalue
			/// <summary>
			/// Getter for attribute value.
			/// </summary>
			public string Value
			{			
				get 
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}


			/// <summary>
			/// Returns true if the attribute exists, otherwise false.
            /// <para>Attribute type is: string</para>
			/// </summary>
			/// <returns>true if attribute exists, otherwise false</returns>
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}


            /// <summary>
            /// Removes attribute from instance document. Call Exists() first to ensure attribute is really present.
            /// <para>Attribute type is: string</para>
            /// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }

		}
		public class MemberElement_CUM : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_CUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{this.owner = owner; this.info = info;}

			public MeasureUnit this[int i]	{ get { return At(i); } }

			public MeasureUnit At(int index)
			{
				return new MeasureUnit((System.Xml.XmlNode) owner.GetElementAt(info, index));
			}

			public MeasureUnit First
			{
				get
				{
					return new MeasureUnit((System.Xml.XmlNode) owner.GetElementFirst(info));
				}
			}

			public MeasureUnit Last
			{
				get
				{
					return new MeasureUnit((System.Xml.XmlNode) owner.GetElementLast(info));
				}
			}

			public MeasureUnit Append()
			{
				return new MeasureUnit((System.Xml.XmlNode) owner.CreateElement(info));
			}

			public bool Exists { get { return Count > 0; } }

			public int Count { get { return owner.CountElement(info); } }

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <param name="index">Index value of the element to delete</param>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return new MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		public class MemberElement_PUM : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_PUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{this.owner = owner; this.info = info;}

			public MeasureUnit this[int i]	{ get { return At(i); } }

			public MeasureUnit At(int index)
			{
				return new MeasureUnit((System.Xml.XmlNode) owner.GetElementAt(info, index));
			}

			public MeasureUnit First
			{
				get
				{
					return new MeasureUnit((System.Xml.XmlNode) owner.GetElementFirst(info));
				}
			}

			public MeasureUnit Last
			{
				get
				{
					return new MeasureUnit((System.Xml.XmlNode) owner.GetElementLast(info));
				}
			}

			public MeasureUnit Append()
			{
				return new MeasureUnit((System.Xml.XmlNode) owner.CreateElement(info));
			}

			public bool Exists { get { return Count > 0; } }

			public int Count { get { return owner.CountElement(info); } }

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <param name="index">Index value of the element to delete</param>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return new MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		public class MemberElement_PartModel2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{this.owner = owner; this.info = info;}

			public PartModel this[int i]	{ get { return At(i); } }

			public PartModel At(int index)
			{
				return new PartModel((System.Xml.XmlNode) owner.GetElementAt(info, index));
			}

			public PartModel First
			{
				get
				{
					return new PartModel((System.Xml.XmlNode) owner.GetElementFirst(info));
				}
			}

			public PartModel Last
			{
				get
				{
					return new PartModel((System.Xml.XmlNode) owner.GetElementLast(info));
				}
			}

			public PartModel Append()
			{
				return new PartModel((System.Xml.XmlNode) owner.CreateElement(info));
			}

			public bool Exists { get { return Count > 0; } }

			public int Count { get { return owner.CountElement(info); } }

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <param name="index">Index value of the element to delete</param>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return new PartModel.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		public class MemberElement_ModelByCustomer2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_ModelByCustomer2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{this.owner = owner; this.info = info;}

			public ModelByCustomer this[int i]	{ get { return At(i); } }

			public ModelByCustomer At(int index)
			{
				return new ModelByCustomer((System.Xml.XmlNode) owner.GetElementAt(info, index));
			}

			public ModelByCustomer First
			{
				get
				{
					return new ModelByCustomer((System.Xml.XmlNode) owner.GetElementFirst(info));
				}
			}

			public ModelByCustomer Last
			{
				get
				{
					return new ModelByCustomer((System.Xml.XmlNode) owner.GetElementLast(info));
				}
			}

			public ModelByCustomer Append()
			{
				return new ModelByCustomer((System.Xml.XmlNode) owner.CreateElement(info));
			}

			public bool Exists { get { return Count > 0; } }

			public int Count { get { return owner.CountElement(info); } }

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <param name="index">Index value of the element to delete</param>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return new ModelByCustomer.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		public class MemberElement_OrderItem : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_OrderItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{this.owner = owner; this.info = info;}

			public Sales_Order_Item this[int i]	{ get { return At(i); } }

			public Sales_Order_Item At(int index)
			{
				return new Sales_Order_Item((System.Xml.XmlNode) owner.GetElementAt(info, index));
			}

			public Sales_Order_Item First
			{
				get
				{
					return new Sales_Order_Item((System.Xml.XmlNode) owner.GetElementFirst(info));
				}
			}

			public Sales_Order_Item Last
			{
				get
				{
					return new Sales_Order_Item((System.Xml.XmlNode) owner.GetElementLast(info));
				}
			}

			public Sales_Order_Item Append()
			{
				return new Sales_Order_Item((System.Xml.XmlNode) owner.CreateElement(info));
			}

			public bool Exists { get { return Count > 0; } }

			public int Count { get { return owner.CountElement(info); } }

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <param name="index">Index value of the element to delete</param>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Sales_Order_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		public class MemberElement_ReleaseItem : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_ReleaseItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{this.owner = owner; this.info = info;}

			public Release_Item this[int i]	{ get { return At(i); } }

			public Release_Item At(int index)
			{
				return new Release_Item((System.Xml.XmlNode) owner.GetElementAt(info, index));
			}

			public Release_Item First
			{
				get
				{
					return new Release_Item((System.Xml.XmlNode) owner.GetElementFirst(info));
				}
			}

			public Release_Item Last
			{
				get
				{
					return new Release_Item((System.Xml.XmlNode) owner.GetElementLast(info));
				}
			}

			public Release_Item Append()
			{
				return new Release_Item((System.Xml.XmlNode) owner.CreateElement(info));
			}

			public bool Exists { get { return Count > 0; } }

			public int Count { get { return owner.CountElement(info); } }

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <param name="index">Index value of the element to delete</param>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Release_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
	}
}
