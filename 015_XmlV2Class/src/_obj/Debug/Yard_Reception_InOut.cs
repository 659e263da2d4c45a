/*
 * Wraps XML nodes in typed objects for a package type with two attributes and a repeated child
 * element, and for a simple package-use type with an enumeration. Each member field is a small
 * accessor object that holds the owning wrapper and one metadata entry from the binder tables, and
 * reads or writes the owner's node on every call. The constructor must build these accessors
 * first, so they are only usable once it returns. The simple type carries no members of its own
 * and adds an enum of allowed values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Altova.CodeLibrary;
using Altova.Xml;
using Altova.CodeLibrary.Xml;
using Altova.CodeLibrary.Types;
using Altova.TypeInfo;

namespace XmlV2Class.Yard_Reception_InOut
{
	// Class for XML-schema complex type "PackageType"
	public class PackageType : Altova.Xml.TypeBase
	{
		// Attribute "Code"
		public MemberAttribute_Code Code;
		/// <summary>
		/// Keeps no copy of the value, so each read or write goes straight to the owner's current
		/// node and sees changes made through any other wrapper.
		/// </summary>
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
					// Looks the attribute up by its metadata and converts it to a string in one
					// step; the result for an absent attribute is whatever CastToString returns
					// for it.
					return Altova.Xml.XmlTreeOperations.CastToString(
						Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info
					);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			/// <summary>
			/// Exists and Remove go through the owner rather than the node helpers, but use the
			/// same metadata entry as Value.
			/// </summary>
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
		// Attribute "Active"
		public MemberAttribute_Active Active;
		public class MemberAttribute_Active
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// Same pattern as Code, except that the stored text is converted to and from bool.
			/// </summary>
			public bool Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToBool(
						Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info
					);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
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
		// Element "Name"
		public MemberElement_Name Name;
		/// <summary>
		/// Gives list-style access to every child element that matches the metadata entry, and
		/// wraps each node found in a new Description object on every access.
		/// </summary>
		public class MemberElement_Name : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberElement_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public Description this[int i]
			{
				get
				{
					return At(i);
				}
			}
			/// <summary>
			/// The index goes straight to the owner, which decides what happens when it is negative
			/// or past the end.
			/// </summary>
			public Description At(int index)
			{
				return new Description(owner.GetElementAt(info, index));
			}
			public Description First
			{
				get
				{
					return new Description(owner.GetElementFirst(info));
				}
			}
			public Description Last
			{
				get
				{
					return new Description(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Creates a new child element under the owner's node and returns it wrapped.
			/// </summary>
			public Description Append()
			{
				return new Description(owner.CreateElement(info));
			}
			/// <summary>
			/// Derived from Count, so each check counts the matching children again.
			/// </summary>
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
			/// <summary>
			/// Enumerates the matching nodes lazily, and Description.Enumerator wraps each one as
			/// it is reached.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Description.Enumerator(
					XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()
				);
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		/// <summary>
		/// Turns each raw node from an inner enumerator into a PackageType; the cast throws if an
		/// item is not an XmlNode.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			public override Object Current
			{
				get
				{
					return new PackageType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>
		/// Looks the type up by index in the binder's type table and returns a new metadata wrapper
		/// on each get.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_PackageType]);
			}
		}
		
		/// <summary>
		/// Member accessors are null until instantiateMembers runs, so it has to stay in the
		/// constructor.
		/// </summary>
		public PackageType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
			Code = new MemberAttribute_Code(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_PackageType_altova_Code]);
			Active = new MemberAttribute_Active(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_PackageType_altova_Active]);
			Name = new MemberElement_Name(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_PackageType_altova_Name]);
		}

		/// <summary>
		/// Marks the node as PackageType with no namespace, using the standard XML Schema instance
		/// attribute.
		/// </summary>
		public void SetXsiType() {
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PackageType", ""));
		}
		
	} // PackageType class
	
	// Class for XML-schema simple type "PackageUseType" 
	public class PackageUseType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_PackageUseType]);
			}
		}
		
		public PackageUseType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Empty because this simple type has no attributes or elements.
		/// </summary>
		void instantiateMembers()
		{
		}

		/// <summary>
		/// Implicit numbering gives eRESUABLE 0 and eDISPOSABLE 1, while Invalid is set to -1
		/// outside that range.
		/// </summary>
		public enum EnumValues
		{
			eRESUABLE,
			eDISPOSABLE,
			Invalid = -1,
		};
		
	} // PackageUseType class

} // namespace XmlV2Class.Yard_Reception_InOut
