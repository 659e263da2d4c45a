/*
 * Presents an XmlNode as a typed object with one attribute accessor and two accessors for
 * repeating child elements. Each accessor keeps only the owning wrapper and a MemberInfo taken
 * from the shared binder. Every read, write, count or removal goes straight to the owner's node
 * through TypeBase and XmlTreeOperations, so the accessors hold no copy of the XML. The three
 * public accessor fields stay null until the constructor has run instantiateMembers.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;
using StaticInfos = XmlV2Class.Sales_Invoice_Service_Item.Sales_Invoice_Service_Item_TypeInfo;
using StaticInfoOf = Altova.Xml.Meta.ComplexType;
using Altova.Xml.Meta;

namespace XmlV2Class
{
	namespace Sales_Invoice_Service_Item
	{
		public class CompanyType5 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Reads and writes the CompanyNumber attribute on the owner's current node, identified
			/// by the stored MemberInfo.
			/// </summary>
			public class MemberAttribute_CompanyNumber
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			 	
				public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				
				public string Value
				{
					get
					{
						// FindAttribute locates the attribute on the owner's node that matches
						// info, and CastToString turns that result into a string using the same
						// member info.
						return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{					
						// Writes through to the live node, so the change shows at once in the
						// owner's XML tree.
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}				
				
				/// Check if the attribute node exists.
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}
				
				/// Remove the attribute node if it exists
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}
				
				public Altova.Xml.Meta.Attribute Info
				{
					get
					{
						// Each read builds a new metadata wrapper around the same MemberInfo.
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
			}

			public MemberAttribute_CompanyNumber CompanyNumber;

			/// <summary>
			/// Gives indexed, counted and enumerable access to the PartModel children of the owner
			/// node; implementing IEnumerable lets it be used in foreach.
			/// </summary>
			public class MemberElement_PartModel2 : IEnumerable
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			 	
				public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				
				public XmlV2Class.Sales_Invoice_Service_Item.PartModel this[int i]
				{
					get
					{
						return At(i);
					}
				}
				
				/// Retrieve the element node at the specified index
				public XmlV2Class.Sales_Invoice_Service_Item.PartModel At(int index)
				{
					
					// Each call builds a new PartModel around the node, so two calls with the same
					// index return distinct objects for one node; compare the nodes rather than
					// the wrappers.
					return new XmlV2Class.Sales_Invoice_Service_Item.PartModel(owner.GetElementAt(info, index));
				}
				
				public XmlV2Class.Sales_Invoice_Service_Item.PartModel First
				{
					get
					{
						return new XmlV2Class.Sales_Invoice_Service_Item.PartModel(owner.GetElementFirst(info));
					}
				}
				
				public XmlV2Class.Sales_Invoice_Service_Item.PartModel Last
				{
					get
					{
						return new XmlV2Class.Sales_Invoice_Service_Item.PartModel(owner.GetElementLast(info));
					}
				}
				
				/// Creates a new element node and returns it after appending it to the parent
				public XmlV2Class.Sales_Invoice_Service_Item.PartModel Append()
				{
					// CreateElement adds the child to the owner's node before it is wrapped, so
					// the returned object already belongs to the tree.
					return new XmlV2Class.Sales_Invoice_Service_Item.PartModel(owner.CreateElement(info));
				}
				
				/// Check if at least one element node exists
				public bool Exists
				{
					get
					{
						// Derived from Count, so each check counts all matching children again.
						return this.Count > 0;
					}
				}
				
				/// Count the element nodes
				public int Count
				{
					get
					{
						return owner.CountElement(info);
					}
				}
				
				/// Remove all element nodes
				public void Remove()
				{
					owner.RemoveElement(info);
				}
				
				/// Remove the element node at the specified index
				public void RemoveAt(int index)
				{
					owner.RemoveElementAt(info, index);
				}
				
				public IEnumerator GetEnumerator()
				{
					// Hands the raw sequence of matching child nodes to PartModel.Enumerator,
					// which supplies the objects produced during iteration.
					return new PartModel.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}
				
				public Altova.Xml.Meta.Element Info
				{
					get
					{
						return new Altova.Xml.Meta.Element(info);
					}
				}
			}

			/// The PartModel elements
			public MemberElement_PartModel2 PartModel2;

			/// <summary>
			/// Works the same way as the PartModel accessor, but wraps each Log child as
			/// xs.anyType.
			/// </summary>
			public class MemberElement_Log2 : IEnumerable
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			 	
				public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				
				public XmlV2Class.Sales_Invoice_Service_Item.xs.anyType this[int i]
				{
					get
					{
						return At(i);
					}
				}
				
				/// Retrieve the element node at the specified index
				public XmlV2Class.Sales_Invoice_Service_Item.xs.anyType At(int index)
				{
					
					return new XmlV2Class.Sales_Invoice_Service_Item.xs.anyType(owner.GetElementAt(info, index));
				}
				
				public XmlV2Class.Sales_Invoice_Service_Item.xs.anyType First
				{
					get
					{
						return new XmlV2Class.Sales_Invoice_Service_Item.xs.anyType(owner.GetElementFirst(info));
					}
				}
				
				public XmlV2Class.Sales_Invoice_Service_Item.xs.anyType Last
				{
					get
					{
						return new XmlV2Class.Sales_Invoice_Service_Item.xs.anyType(owner.GetElementLast(info));
					}
				}
				
				/// Creates a new element node and returns it after appending it to the parent
				public XmlV2Class.Sales_Invoice_Service_Item.xs.anyType Append()
				{
					return new XmlV2Class.Sales_Invoice_Service_Item.xs.anyType(owner.CreateElement(info));
				}
				
				/// Check if at least one element node exists
				public bool Exists
				{
					get
					{
						return this.Count > 0;
					}
				}
				
				/// Count the element nodes
				public int Count
				{
					get
					{
						return owner.CountElement(info);
					}
				}
				
				/// Remove all element nodes
				public void Remove()
				{
					owner.RemoveElement(info);
				}
				
				/// Remove the element node at the specified index
				public void RemoveAt(int index)
				{
					owner.RemoveElementAt(info, index);
				}
				
				public IEnumerator GetEnumerator()
				{
					return new XmlV2Class.Sales_Invoice_Service_Item.xs.anyType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}
				
				public Altova.Xml.Meta.Element Info
				{
					get
					{
						return new Altova.Xml.Meta.Element(info);
					}
				}
			}

			/// The Log elements
			public MemberElement_Log2 Log2;

			/// <summary>
			/// Hides the base StaticInfo and returns a new ComplexType for this type's entry in the
			/// binder's type table on every access.
			/// </summary>
			public static new StaticInfoOf StaticInfo
			{
				get
				{
					return new StaticInfoOf(StaticInfos.binder.Types[StaticInfos._altova_ti_altova_CompanyType5]);
				}
			}

			/// <summary>
			/// The base constructor takes the node first, so the accessors built afterwards read
			/// and write that node through this object.
			/// </summary>
			public CompanyType5(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			/// <summary>
			/// Used in enumerations of CompanyType5 nodes; reading Current wraps the inner node in
			/// a new CompanyType5, so repeated reads return different objects over the same node.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get
					{
						return new CompanyType5((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
			
			/// <summary>
			/// Binds each accessor to this object and to its MemberInfo, found in the binder's
			/// member table by a generated index constant; an index that points at the wrong member
			/// would make the accessor act on another attribute or element.
			/// </summary>
			private void instantiateMembers()
			{
				this.CompanyNumber = new MemberAttribute_CompanyNumber(this, StaticInfos.binder.Members[StaticInfos._altova_mi_altova_CompanyType5_altova_CompanyNumber]);
				this.PartModel2 = new MemberElement_PartModel2(this, StaticInfos.binder.Members[StaticInfos._altova_mi_altova_CompanyType5_altova_PartModel2]);
				this.Log2 = new MemberElement_Log2(this, StaticInfos.binder.Members[StaticInfos._altova_mi_altova_CompanyType5_altova_Log2]);
			}

		}
	}
}
