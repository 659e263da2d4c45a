namespace XmlV2Class.Sales_Invoice
{
	using System;

	///<summary>Represents a globally declared element.</summary>
	public class Payment_Term : Altova.Xml.TypeBase
	{
		///<summary>Gives access to the attribute 'Name'.</summary>
		public Payment_Term.MemberAttribute_Name Name;
		///<summary>Gives access to the attribute 'Days'.</summary>
		public Payment_Term.MemberAttribute_Days Days;
		///<summary>Gives access to the attribute 'Active'.</summary>
		public Payment_Term.MemberAttribute_Active Active;
		///<summary>Gives access to the element 'Description2'.</summary>
		public Payment_Term.MemberElement_Description2 Description2;


		///<summary>This method is deprecated. Use the TypeInfo property instead.</summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_Payment_Term]);
			}
		}


		///<summary>Used to initialize a type. Creates a binding type instance on top of given Xml node.</summary>
		public Payment_Term(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			Name = new Payment_Term.MemberAttribute_Name(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_Payment_Term_altova_Name]);
			Days = new Payment_Term.MemberAttribute_Days(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_Payment_Term_altova_Days]);
			Active = new Payment_Term.MemberAttribute_Active(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_Payment_Term_altova_Active]);
			Description2 = new Payment_Term.MemberElement_Description2(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_Payment_Term_altova_Description2]);
		}

		///<summary>Sets the xsi:type attribute to this type's type.</summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Payment_Term", ""));
		}


		///<summary>Provides enumerator support for Payment_Term collection iteration.</summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override Object Current
			{
				get
				{
					return new Payment_Term((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}


		///<summary>A member class used with the attribute property.</summary>
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Gets or sets the text value of this attribute.</summary>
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

			///<summary>Returns true if this attribute exists.</summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			///<summary>Removes this attribute. Make sure to call Exists to check whether the attribute already exists prior to calling this method.</summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			///<summary>Gives access to the member meta information.</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		///<summary>A member class used with the attribute property.</summary>
		public class MemberAttribute_Days
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Days(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Gets or sets the text value of this attribute.</summary>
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

			///<summary>Returns true if this attribute exists.</summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			///<summary>Removes this attribute. Make sure to call Exists to check whether the attribute already exists prior to calling this method.</summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			///<summary>Gives access to the member meta information.</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		///<summary>A member class used with the attribute property.</summary>
		public class MemberAttribute_Active
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Gets or sets the text value of this attribute.</summary>
			public bool Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			///<summary>Returns true if this attribute exists.</summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			///<summary>Removes this attribute. Make sure to call Exists to check whether the attribute already exists prior to calling this method.</summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			///<summary>Gives access to the member meta information.</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		///<summary>A member class used with the element property.</summary>
		public class MemberElement_Description2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Returns the item with the given index. If no such item exists, an empty instance is returned.</summary>
			public Description this[int i]
			{
				get
				{
					return this.At(i);
				}
			}

			///<summary>Returns the item with the given index. If no such item exists, an empty instance is returned.</summary>
			public Description At(int index)
			{
				return new Description(owner.GetElementAt(info, index));
			}

			///<summary>Gives access to the first item in the collection. If the collection is empty, an empty instance is returned.</summary>
			public Description First
			{
				get
				{
					return new Description(owner.GetElementFirst(info));
				}
			}

			///<summary>Gives access to the last item in the collection. If the collection is empty, an empty instance is returned.</summary>
			public Description Last
			{
				get
				{
					return new Description(owner.GetElementLast(info));
				}
			}

			///<summary>Appends a new item to that collection.</summary>
			public Description Append()
			{
				return new Description(owner.CreateElement(info));
			}

			///<summary>Returns true if this member exists, that is, if it has a value or and item count greater than 0.</summary>
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			///<summary>Returns the number of items in this collection.</summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			///<summary>Removes all items from this collection.</summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			///<summary>Removes the item with the given index from this collection.</summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			///<summary>Provides IEnumerable support for Description collection iteration. Using a foreach loop, you can enumerate all Description objects in this collection.</summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			///<summary>Gives access to the member meta information.</summary>
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
	}
}
