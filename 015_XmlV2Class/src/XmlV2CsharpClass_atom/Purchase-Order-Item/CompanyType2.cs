/*
 * CompanyType2 wraps an XmlNode and exposes three attributes and two child element lists through
 * small accessor objects. The constructor hands the node to TypeBase and then creates one accessor
 * per member. Each accessor holds this wrapper and the MemberInfo looked up from the binder's
 * member table. Accessors read owner.Node on every call, so they act on the node as it is at that
 * moment, not on a copy taken earlier. Attribute accessors convert values to and from strings
 * through XmlTreeOperations, and element accessors wrap child nodes in Location or Log.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Altova.TypeInfo;
using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class
{
	namespace Purchase_Order_Item
	{
		public class CompanyType2 : Altova.Xml.TypeBase
		{
			public static ComplexType StaticInfo
			{ 
				get
				{
					// A new ComplexType is built on every get from the binder's type table entry,
					// so two reads return distinct objects.
					return new ComplexType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_CompanyType2]);
				}
			}

			public CompanyType2(System.Xml.XmlNode init) : base(init)
			{
				// Runs after base(init) has stored the node; until this completes, every member
				// field is null and any use of it would throw.
				instantiateMembers();
			}

			private void instantiateMembers()
			{
				ParentCompanyNumber = new MemberAttribute_ParentCompanyNumber(this, Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
				CompanyNumber = new MemberAttribute_CompanyNumber(this, Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
				CompanyType7 = new MemberAttribute_CompanyType7(this, Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyType7]);
				Location2 = new MemberElement_Location2(this, Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2]);
				Log2 = new MemberElement_Log2(this, Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);
			}

			/// <summary>
			/// Lets a sequence of XmlNode items be enumerated as CompanyType2 wrappers.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// A fresh wrapper is made on each read of Current, and an inner item that
						// is not an XmlNode fails the cast.
						return new CompanyType2((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}

			#region Attributes
			public MemberAttribute_ParentCompanyNumber ParentCompanyNumber;

			public class MemberAttribute_ParentCompanyNumber
			{
				private TypeBase owner;
				private MemberInfo info;
				public MemberAttribute_ParentCompanyNumber(TypeBase owner, MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public string Value
				{
					get
					{
						// FindAttribute locates the attribute described by info on the owner's
						// node, and CastToString turns what it finds into a string using the same
						// info.
						return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						// Writes straight into the owner's node, so the change is visible to every
						// other wrapper over that node.
						XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}

				public bool Exists()
				{
					// Presence is decided only by whether GetAttribute returns null, not by the
					// attribute's value.
					return owner.GetAttribute(info) != null;
				}

				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				public Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}

			}

			public MemberAttribute_CompanyNumber CompanyNumber;

			public class MemberAttribute_CompanyNumber
			{
				private TypeBase owner;
				private MemberInfo info;
				public MemberAttribute_CompanyNumber(TypeBase owner, MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public string Value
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

				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}

				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				public Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}

			}

			public MemberAttribute_CompanyType7 CompanyType7;

			public class MemberAttribute_CompanyType7
			{
				private TypeBase owner;
				private MemberInfo info;
				public MemberAttribute_CompanyType7(TypeBase owner, MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public string Value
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

				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}

				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				public Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}

				public TypeEntity.EnumValues EnumerationValue  
				{
				get
				{
				  // The current attribute string is mapped to its position among facets 0 to 8,
				  // and that position is cast to EnumValues.
				  return (TypeEntity.EnumValues) GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 8) ;
				}
				set
				{
				  // Only indexes 0 through 7 are accepted. For example, value 3 writes
				  // facets[3].stringValue, while 8 or -1 throws IndexOutOfRangeException before
				  // anything is written.
				  if ((int)value >= 0 && (int)value < 8)
				    XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
				  else throw new System.IndexOutOfRangeException();
				}
				}
			}

			#endregion // Attributes

			#region Elements
			public MemberElement_Location2 Location2;

			/// <summary>
			/// Treats every child element matching info as one ordered list that can be indexed,
			/// counted, appended to, trimmed and enumerated.
			/// </summary>
			public class MemberElement_Location2 : System.Collections.IEnumerable
			{
				private TypeBase owner;
				private MemberInfo info;
				public MemberElement_Location2(TypeBase owner, MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public Location this[int i]
				{
					get
					{
						return At(i);
					}
				}

				public Location At(int index)
				{
					// Each call wraps the node from GetElementAt in a new Location, so repeated
					// calls give separate wrapper objects over the same node.
					return new Location(owner.GetElementAt(info, index));
				}

				public Location First
				{
					get
					{
						return new Location(owner.GetElementFirst(info));
					}
				}

				public Location Last
				{
					get
					{
						return new Location(owner.GetElementLast(info));
					}
				}

				public Location Append()
				{
					// CreateElement adds the child node first, and the returned Location wraps
					// that new node.
					return new Location(owner.CreateElement(info));
				}

				public bool Exists
				{
					get
					{
						// Derived from Count, so it counts every matching child instead of
						// stopping at the first.
						return Count > 0;
					}
				}

				public int Count
				{
					get
					{
						return owner.CountElement(info);
					}
				}

				public void Remove()
				{
					// Remove takes only info with no index, while RemoveAt below targets one
					// position.
					owner.RemoveElement(info);
				}

				public void RemoveAt(int index)
				{
					owner.RemoveElementAt(info, index);
				}

				public System.Collections.IEnumerator GetEnumerator()
				{
					// GetElements supplies the matching nodes, and Location.Enumerator wraps each
					// one as it is yielded.
					return new Location.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}

				public Element Info
				{
					get
					{
						return new Element(info);
					}
				}

			}

			public MemberElement_Log2 Log2;

			/// <summary>
			/// Same list semantics as Location2, but each node is wrapped as a Log.
			/// </summary>
			public class MemberElement_Log2 : System.Collections.IEnumerable
			{
				private TypeBase owner;
				private MemberInfo info;
				public MemberElement_Log2(TypeBase owner, MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public Log this[int i]
				{
					get
					{
						return At(i);
					}
				}

				public Log At(int index)
				{
					// Returns a new Log wrapper over the node at index on every call.
					return new Log(owner.GetElementAt(info, index));
				}

				public Log First
				{
					get
					{
						return new Log(owner.GetElementFirst(info));
					}
				}

				public Log Last
				{
					get
					{
						return new Log(owner.GetElementLast(info));
					}
				}

				public Log Append()
				{
					return new Log(owner.CreateElement(info));
				}

				public bool Exists
				{
					get
					{
						return Count > 0;
					}
				}

				public int Count
				{
					get
					{
						return owner.CountElement(info);
					}
				}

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
					// Nodes from GetElements are wrapped one by one by Log.Enumerator during
					// iteration.
					return new Log.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}

				public Element Info
				{
					get
					{
						return new Element(info);
					}
				}

			}

			#endregion // Elements
		}
	}
}
