using System;
using System.Xml;

namespace XmlV2Class.Pre_Packing_List_Item
{
	/// <summary>
	/// XmlTypeLocalType_PackageTypeHolder acts as a holder for the PackageType type.
	/// </summary>
	public class PackageType : Altova.Xml.TypeBase
	{
		public MemberAttribute_Code Code;
		public MemberAttribute_Active Active;
		
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_PackageType]);
			}
		}

		
		public PackageType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
			Code = new MemberAttribute_Code(this, Pre_Packing_List_Item_TypeInfo.binder.Members[Pre_Packing_List_Item_TypeInfo._altova_mi_altova_PackageType_altova_Code]);
			Active = new MemberAttribute_Active(this, Pre_Packing_List_Item_TypeInfo.binder.Members[Pre_Packing_List_Item_TypeInfo._altova_mi_altova_PackageType_altova_Active]);
			Name = new MemberElement_Name(this, Pre_Packing_List_Item_TypeInfo.binder.Members[Pre_Packing_List_Item_TypeInfo._altova_mi_altova_PackageType_altova_Name]);
		}

		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PackageType",""));
		}
		
		
		// Enumerator that iterates over all instances of element PackageType in a sequence
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get
				{
					return new XmlV2Class.Pre_Packing_List_Item.PackageType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		


		public class MemberAttribute_Code
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Code(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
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
            /// Determines whether the attribute exists
            /// </summary>
            /// <returns>True if the attribute exists; false if it doesn't</returns>
            public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			/// <summary>
			/// Remove the attribute.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns data type information for the attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		}

		public class MemberAttribute_Active
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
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

            /// <summary>
            /// Determines whether the attribute exists
            /// </summary>
            /// <returns>True if the attribute exists; false if it doesn't</returns>
            public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			/// <summary>
			/// Remove the attribute.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns data type information for the attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		}

		public MemberElement_Name Name;

		public class MemberElement_Name : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberElement_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Indexer that returns the nth element as a XmlV2Class.Pre_Packing_List_Item.Description
			/// </summary>
			public XmlV2Class.Pre_Packing_List_Item.Description this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public XmlV2Class.Pre_Packing_List_Item.Description At(int index)
			{
				return new XmlV2Class.Pre_Packing_List_Item.Description(owner.GetElementAt(info, index));
			}

			public XmlV2Class.Pre_Packing_List_Item.Description First
			{
				get
				{
					return new XmlV2Class.Pre_Packing_List_Item.Description(owner.GetElementFirst(info));
				}
			}

			public XmlV2Class.Pre_Packing_List_Item.Description Last
			{
				get
				{
					return new XmlV2Class.Pre_Packing_List_Item.Description(owner.GetElementLast(info));
				}
			}

			public XmlV2Class.Pre_Packing_List_Item.Description Append()
			{
			    return new XmlV2Class.Pre_Packing_List_Item.Description(owner.CreateElement(info));
			}
			
			public bool Exists
			{
				get { return Count > 0; }
			}

			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			/// <summary>
			/// Remove all elements.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Remove the nth element.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.Pre_Packing_List_Item.Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
		
			/// <summary>
			/// Returns data type information for the element.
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
