using Altova.Xml;
using XmlV2Class.Purchase_Invoice_Service_Item.xs;

namespace XmlV2Class
{
	namespace Purchase_Invoice_Service_Item
	{
		public class CompanyType5 : Altova.Xml.TypeBase
		{
			public CompanyType5.MemberAttribute_CompanyNumber CompanyNumber;
			public CompanyType5.MemberElement_PartModel2 PartModel2;
			public CompanyType5.MemberElement_Log2 Log2;

			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_CompanyType5]);
				}
			}


			// Constructor
			public CompanyType5(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
				CompanyNumber = new CompanyType5.MemberAttribute_CompanyNumber(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_CompanyType5_altova_CompanyNumber]);
				PartModel2 = new CompanyType5.MemberElement_PartModel2(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_CompanyType5_altova_PartModel2]);
				Log2 = new CompanyType5.MemberElement_Log2(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_CompanyType5_altova_Log2]);
			}

			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
					  return new CompanyType5((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}

			public class MemberAttribute_CompanyNumber
			{
				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				/// <summary>
				/// Value of the attribute as a string
				/// </summary>
				public string Value
				{
					get
					{
						return  Altova.Xml.XmlTreeOperations.CastToString
						(
							Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info) ,
							info
						);
					}
					set
					{
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}

				/// <summary>
				/// Checks if the attribute exists.
				/// </summary>
				/// <returns>
				/// <b>true</b> if the attribute exists, <b>false</b> otherwise 
				/// </returns>
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}

				/// <summary>
				/// Removes the attribute
				/// </summary>
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				/// <summary>
				/// Returns meta-information about the attribute member.
				/// </summary>
				public Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
			}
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
				/// Returns the member of a *maxOccurs > 1* sequence (random access). Check *Count* first.
				/// </summary>
				public PartModel this[int i]
				{
					get
					{
						return At(i);
					}
				}

				/// <summary>
				/// Returns the member at index *index*
				/// </summary>
				public PartModel At(int index)
				{
					return new PartModel(owner.GetElementAt(info, index));
				}

				/// <summary>
				/// Returns the first *maxOccurs > 1* member. Check *Exists* first.
				/// </summary>
				public PartModel First
				{
					get
					{
						return new PartModel(owner.GetElementFirst(info));
					}
				}

				/// <summary>
				/// Returns the last *maxOccurs > 1* member. Check *Exists* first.
				/// </summary>
				public PartModel Last
				{
					get
					{
						return new PartModel(owner.GetElementLast(info));
					}
				}

				/// <summary>
				/// Appends a new member
				/// </summary>
				public PartModel Append()
				{
					return new PartModel(owner.CreateElement(info));
				}

		 		/// <summary>
				/// Checks if at least one *maxOccurs > 1* member exists
				/// </summary>
				public bool Exists
				{
					get
					{
						return this.Count > 0;
					}
				}

				/// <summary>
				/// Counts the *maxOccurs > 1* element.
				/// </summary>
				public int Count
				{
					get
					{
						return owner.CountElement(info);
					}
				}

				/// <summary>
				/// Removes all *maxOccurs > 1* elements.
				/// </summary>
				public void Remove()
				{
					owner.RemoveElement(info);
				}

				/// <summary>
				/// Removes *maxOccurs > 1* element at the zero-based index *index*.
				/// </summary>
				public  void RemoveAt(int index)
				{
					owner.RemoveElementAt(info, index);
				}

				public System.Collections.IEnumerator GetEnumerator()
				{
					return new PartModel.Enumerator(Altova.Xml.XmlTreeOperations.GetElements( owner.Node, info).GetEnumerator() );
				}

				/// <summary>
				/// Returns meta-information about the member.
				/// </summary>
				public Altova.Xml.Meta.Element Info
				{
					get
					{
						return new Altova.Xml.Meta.Element(info);
					}
				}
			}
			public class MemberElement_Log2 : System.Collections.IEnumerable
			{
				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;

				public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				/// <summary>
				/// Returns the member of a *maxOccurs > 1* sequence (random access). Check *Count* first.
				/// </summary>
				public XmlV2Class.Purchase_Invoice_Service_Item.xs.anyType this[int i]
				{
					get
					{
						return At(i);
					}
				}

				/// <summary>
				/// Returns the member at index *index*
				/// </summary>
				public XmlV2Class.Purchase_Invoice_Service_Item.xs.anyType At(int index)
				{
					return new XmlV2Class.Purchase_Invoice_Service_Item.xs.anyType(owner.GetElementAt(info, index));
				}

				/// <summary>
				/// Returns the first *maxOccurs > 1* member. Check *Exists* first.
				/// </summary>
				public XmlV2Class.Purchase_Invoice_Service_Item.xs.anyType First
				{
					get
					{
						return new XmlV2Class.Purchase_Invoice_Service_Item.xs.anyType(owner.GetElementFirst(info));
					}
				}

				/// <summary>
				/// Returns the last *maxOccurs > 1* member. Check *Exists* first.
				/// </summary>
				public XmlV2Class.Purchase_Invoice_Service_Item.xs.anyType Last
				{
					get
					{
						return new XmlV2Class.Purchase_Invoice_Service_Item.xs.anyType(owner.GetElementLast(info));
					}
				}

				/// <summary>
				/// Appends a new member
				/// </summary>
				public XmlV2Class.Purchase_Invoice_Service_Item.xs.anyType Append()
				{
					return new XmlV2Class.Purchase_Invoice_Service_Item.xs.anyType(owner.CreateElement(info));
				}

		 		/// <summary>
				/// Checks if at least one *maxOccurs > 1* member exists
				/// </summary>
				public bool Exists
				{
					get
					{
						return this.Count > 0;
					}
				}

				/// <summary>
				/// Counts the *maxOccurs > 1* element.
				/// </summary>
				public int Count
				{
					get
					{
						return owner.CountElement(info);
					}
				}

				/// <summary>
				/// Removes all *maxOccurs > 1* elements.
				/// </summary>
				public void Remove()
				{
					owner.RemoveElement(info);
				}

				/// <summary>
				/// Removes *maxOccurs > 1* element at the zero-based index *index*.
				/// </summary>
				public  void RemoveAt(int index)
				{
					owner.RemoveElementAt(info, index);
				}

				public System.Collections.IEnumerator GetEnumerator()
				{
					return new XmlV2Class.Purchase_Invoice_Service_Item.xs.anyType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements( owner.Node, info).GetEnumerator() );
				}

				/// <summary>
				/// Returns meta-information about the member.
				/// </summary>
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
}
