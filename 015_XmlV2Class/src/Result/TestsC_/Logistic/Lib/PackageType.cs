/*
 * Wraps one XML node as a package entry with two attributes and a repeating child element, giving
 * typed read and write access. The constructor hands the node to the base class, then builds one
 * accessor per member. Each accessor holds this object and a member descriptor from the shared
 * binder tables. It reads and writes through owner.Node on every call, so it stores no value of
 * its own. Enumerator turns a sequence of nodes into PackageType wrappers.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class
{
	namespace Logistic_Invoice_Item
	{
		public class PackageType : Altova.Xml.TypeBase
		{

			#region Attribute nested class Code
			public class MemberAttribute_Code
			{
				#region Constructor
				public MemberAttribute_Code(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				#endregion
				#region Value
				public string Value
				{
					// The getter looks up the attribute on the owner's node and converts it with
					// CastToString on every read, so later changes to the node are seen.
					get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				/// <summary>
				/// Exists reports presence only by comparing the owner's GetAttribute result with
				/// null.
				/// </summary>
				public new bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}
				#endregion
				#region info
				public Altova.Xml.Meta.Attribute Info
				{
					get { return new Altova.Xml.Meta.Attribute(info); }
				}
				#endregion
				
				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;
			};
			#endregion


			#region Attribute nested class Active
			public class MemberAttribute_Active
			{
				#region Constructor
				public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				#endregion
				#region Value
				public bool Value
				{
					// Same lookup as Code, but the attribute text is converted with CastToBool.
					get { return XmlTreeOperations.CastToBool(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				public new bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}
				#endregion
				#region info
				public Altova.Xml.Meta.Attribute Info
				{
					get { return new Altova.Xml.Meta.Attribute(info); }
				}
				#endregion
				
				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;
			};
			#endregion


			#region Element nested class Name
			public class MemberElement_Name : System.Collections.IEnumerable
			{
				#region Constructor
				public MemberElement_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				#endregion
				#region Value
				/// <summary>
				/// The indexer defers to At, which wraps the element at that position in a new
				/// Description on each call.
				/// </summary>
				public Description this[int i]
				{
					get { return At(i); }
				}
				public Description At(int index)
				{
					return new Description(owner.GetElementAt(info, index));
				}
                /// <summary>
                /// Returns the first element in the list, or an invalid element if the list is empty.
                /// Call Exists on the returned value to check whether the element is valid.
                /// </summary>
				public Description First
				{
					// A fresh Description is built on every access, so two reads give separate
					// wrapper objects around the same node.
					get { return new Description(owner.GetElementFirst(info)); }
				}
                /// <summary>
                /// Returns the last element in the list, or an invalid element if the list is empty.
                /// Call Exists on the returned value to check whether the element is valid.
                /// </summary>
				public Description Last
				{
					get { return new Description(owner.GetElementLast(info)); }
				}
				public Description Append()
				{
					return new Description(owner.CreateElement(info));
				}
				public bool Exists
				{
					// Exists is true only when Count is above zero, and Count asks the owner again
					// each time.
					get { return Count > 0; }
				}
				public int Count
				{
					get { return owner.CountElement(info); }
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
					// Element nodes come from owner.Node at the moment of the call, and
					// Description.Enumerator wraps each one as it is reached.
					return new Description.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}
				#endregion
				#region info
				public Altova.Xml.Meta.Element Info
				{
					get { return new Altova.Xml.Meta.Element(info); }
				}
				#endregion
				
				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;
			};
			#endregion


			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				// Each access builds a new ComplexType from the binder's type table entry for this
				// type.
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_PackageType]); }
			}
			public PackageType(System.Xml.XmlNode init) : base(init)
			{
				// instantiateMembers must run here, or the Code, Active and Name fields stay null.
				instantiateMembers();
			}
			
			
			private void instantiateMembers()
			{
				Code = new MemberAttribute_Code(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_PackageType_altova_Code]);
				Active = new MemberAttribute_Active(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_PackageType_altova_Active]);
				Name = new MemberElement_Name(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_PackageType_altova_Name]);
			}
			
			public void SetXsiType()
			{
				// Writes xsi:type in the XMLSchema-instance namespace as the name PackageType with
				// an empty namespace.
				XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("PackageType", ""));
			}
			
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
					// Each item from the inner enumerator is cast to XmlNode and wrapped in a new
					// PackageType, so the inner sequence has to yield nodes.
					get { return new PackageType((XmlNode)InnerCurrent); }
				}
			}
			

			/// <summary>
			/// These public fields are set once in the constructor, and each is bound to this
			/// instance and its member descriptor.
			/// </summary>
			public MemberAttribute_Code Code;
			public MemberAttribute_Active Active;
			public MemberElement_Name Name;
		}; // PackageType
	}; // Logistic_Invoice_Item
}; // XmlV2Class
