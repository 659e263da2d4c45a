using Altova.Xml;

namespace XmlV2Class
{
	namespace Purchase_Invoice
	{

		public class TransportDocumentContainer : global::Altova.Xml.TypeBase
		{
			public class MemberAttribute_EquipmentNumber
			{
				public string Value
				{
					get
					{
						return global::Altova.Xml.XmlTreeOperations.CastToString(global::Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						global::Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}

				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}

				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				public global::Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new global::Altova.Xml.Meta.Attribute(info);
					}
				}

				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_EquipmentNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
			}

			public class MemberAttribute_ChargeType2
			{ 
				public string Value
				{
					get
					{
						return global::Altova.Xml.XmlTreeOperations.CastToString(global::Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						global::Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}                
                
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}

				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				public global::Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new global::Altova.Xml.Meta.Attribute(info);
					}
				}


             
				public ChargeType.EnumValues EnumerationValue
				{
					get
					{
						return (ChargeType.EnumValues) global::Altova.Xml.TypeBase.GetEnumerationIndex(info, global::Altova.Xml.XmlTreeOperations.CastToString(global::Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 20);
					}
					set
					{
						if ((int)value >= 0 && (int)value < 20)
							global::Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
						else
							throw new System.IndexOutOfRangeException();
					}
				}
				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_ChargeType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
			}
            
			public class MemberAttribute_PaymentType2
			{ 
				public string Value
				{
					get
					{
						return global::Altova.Xml.XmlTreeOperations.CastToString(global::Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						global::Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}                
                
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}

				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				public global::Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new global::Altova.Xml.Meta.Attribute(info);
					}
				}


             
				public PaymentType.EnumValues EnumerationValue
				{
					get
					{
						return (PaymentType.EnumValues) global::Altova.Xml.TypeBase.GetEnumerationIndex(info, global::Altova.Xml.XmlTreeOperations.CastToString(global::Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 2);
					}
					set
					{
						if ((int)value >= 0 && (int)value < 2)
							global::Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 1].stringValue);
						else
							throw new System.IndexOutOfRangeException();
					}
				}
				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_PaymentType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
			}
            
			public class MemberAttribute_ServiceType2
			{ 
				public string Value
				{
					get
					{
						return global::Altova.Xml.XmlTreeOperations.CastToString(global::Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						global::Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}                
                
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}

				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				public global::Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new global::Altova.Xml.Meta.Attribute(info);
					}
				}


             
				public TransportServiceType.EnumValues EnumerationValue
				{
					get
					{
						return (TransportServiceType.EnumValues) global::Altova.Xml.TypeBase.GetEnumerationIndex(info, global::Altova.Xml.XmlTreeOperations.CastToString(global::Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 8);
					}
					set
					{
						if ((int)value >= 0 && (int)value < 8)
							global::Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 1].stringValue);
						else
							throw new System.IndexOutOfRangeException();
					}
				}
				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_ServiceType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
			}
			public class MemberElement_Container : System.Collections.IEnumerable
			{
				public ContainerType this[int i] { get { return At(i); } }

				public ContainerType At(int index)
				{
					return new ContainerType(owner.GetElementAt(info, index));
				}

				public ContainerType First { get { return new ContainerType(owner.GetElementFirst(info)); } }
				public ContainerType Last { get { return new ContainerType(owner.GetElementLast(info)); } }

				public ContainerType Append()
				{
					return new ContainerType(owner.CreateElement(info));
				}

				public bool Exists { get { return Count > 0; } }
				
				public int Count { get { return owner.CountElement(info); } }

				public void Remove()
				{
					owner.RemoveElement(info);
				}

				public void RemoveAt(int index)
				{
					owner.RemoveElementAt(info, index);
				}

				public System.Collections.IEnumerator GetEnumerator()
				{
					return new ContainerType.Enumerator((global::Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info)).GetEnumerator());
				}

				public global::Altova.Xml.Meta.Element Info
				{
					get
					{
						return new global::Altova.Xml.Meta.Element(info);
					}
				}

				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;
				public MemberElement_Container(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
			}
        
			public class MemberElement_Items : System.Collections.IEnumerable
			{
				public ItemsType2 this[int i] { get { return At(i); } }

				public ItemsType2 At(int index)
				{
					return new ItemsType2(owner.GetElementAt(info, index));
				}

				public ItemsType2 First { get { return new ItemsType2(owner.GetElementFirst(info)); } }
				public ItemsType2 Last { get { return new ItemsType2(owner.GetElementLast(info)); } }

				public ItemsType2 Append()
				{
					return new ItemsType2(owner.CreateElement(info));
				}

				public bool Exists { get { return Count > 0; } }
				
				public int Count { get { return owner.CountElement(info); } }

				public void Remove()
				{
					owner.RemoveElement(info);
				}

				public void RemoveAt(int index)
				{
					owner.RemoveElementAt(info, index);
				}

				public System.Collections.IEnumerator GetEnumerator()
				{
					return new ItemsType2.Enumerator((global::Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info)).GetEnumerator());
				}

				public global::Altova.Xml.Meta.Element Info
				{
					get
					{
						return new global::Altova.Xml.Meta.Element(info);
					}
				}

				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;
				public MemberElement_Items(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
			}
            
			public MemberAttribute_EquipmentNumber EquipmentNumber;
			public MemberAttribute_ChargeType2 ChargeType2;
			public MemberAttribute_PaymentType2 PaymentType2;
			public MemberAttribute_ServiceType2 ServiceType2;
			public MemberElement_Container Container; 
			public MemberElement_Items Items; 
            
			internal class Enumerator : global::Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base (inner) { }
				public override object Current { get { return new TransportDocumentContainer((System.Xml.XmlNode) (InnerCurrent)); } }
			}

			public static new global::Altova.Xml.Meta.ComplexType StaticInfo { get { return new global::Altova.Xml.Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_TransportDocumentContainer]); } }

			public TransportDocumentContainer(System.Xml.XmlNode init)
			: base (init)
			{ instantiateMembers(); }

			void instantiateMembers()
			{
				EquipmentNumber = new MemberAttribute_EquipmentNumber(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_EquipmentNumber]);
				ChargeType2 = new MemberAttribute_ChargeType2(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_ChargeType2]);
				PaymentType2 = new MemberAttribute_PaymentType2(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_PaymentType2]);
				ServiceType2 = new MemberAttribute_ServiceType2(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_ServiceType2]);
				Container = new MemberElement_Container(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_Container]);
				Items = new MemberElement_Items(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_Items]);
			}

			public void SetXsiType()
			{
#if !PocketPC || WindowsCE
				global::Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TransportDocumentContainer", @""));
#else
				// WinCE versions prior do not support System.Xml.XmlQualifiedName constructor.
				Node.Attributes.SetNamedItem(Node.OwnerDocument.CreateAttribute("xsi:type", "http://www.w3.org/2001/XMLSchema-instance")).Value = "TransportDocumentContainer";
#endif
			}
		}
	}
}
