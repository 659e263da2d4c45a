/*
 * Gives a typed view of one XML node: a CompanyNumber attribute and two repeatable child elements,
 * BOMIdentifier and Log. The constructor passes the node to TypeBase, then builds one accessor per
 * member. Each accessor holds this owner and that member's metadata, looked up by index in the
 * shared MaterialStructureActualGrouped_TypeInfo.binder tables. Accessors keep no copy of the
 * data: every read, write, count or removal goes back to the owner's node through TypeBase or
 * XmlTreeOperations. Changes therefore show at once through any other wrapper of the same node.
 */
using Altova.Types;

namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class Material_StructureActualType : Altova.Xml.TypeBase
	{
		public Material_StructureActualType.MemberAttribute_CompanyNumber CompanyNumber;
		public Material_StructureActualType.MemberElement_BOMIdentifier BOMIdentifier;
		public Material_StructureActualType.MemberElement_Log Log;

		/// <summary>
		/// Builds a new ComplexType descriptor on each get; the new modifier hides TypeBase's
		/// StaticInfo, so the class named in the access decides which descriptor is returned.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_Material_StructureActualType]); } }
		public Material_StructureActualType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		/// <summary>
		/// Each accessor stores this instance, not its node, so it reads owner.Node when it is
		/// called rather than when it is built.
		/// </summary>
		private void instantiateMembers()
		{
			CompanyNumber = new Material_StructureActualType.MemberAttribute_CompanyNumber(this, MaterialStructureActualGrouped_TypeInfo.binder.Members[MaterialStructureActualGrouped_TypeInfo._altova_mi_altova_Material_StructureActualType_altova_CompanyNumber]);
			BOMIdentifier = new Material_StructureActualType.MemberElement_BOMIdentifier(this, MaterialStructureActualGrouped_TypeInfo.binder.Members[MaterialStructureActualGrouped_TypeInfo._altova_mi_altova_Material_StructureActualType_altova_BOMIdentifier]);
			Log = new Material_StructureActualType.MemberElement_Log(this, MaterialStructureActualGrouped_TypeInfo.binder.Members[MaterialStructureActualGrouped_TypeInfo._altova_mi_altova_Material_StructureActualType_altova_Log]);
		}
		/// <summary>
		/// Each read of Current wraps the inner enumerator's raw node in a fresh
		/// Material_StructureActualType, so two reads give distinct objects over the same node.
		/// </summary>
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					return new Material_StructureActualType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		/// <summary>
		/// Accessor for the CompanyNumber attribute; the value lives only in the owner's node.
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string	Value
			{
				get
				{
					// Finds the attribute and converts it with CastToString, both driven by the
					// same member info.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			/// <summary>
			/// Tests presence only: true whenever GetAttribute returns a node, whatever its text
			/// is.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// Accessor for the repeated BOMIdentifier children; indexes go unchanged to TypeBase, so
		/// out-of-range handling is TypeBase's.
		/// </summary>
		public class MemberElement_BOMIdentifier : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberElement_BOMIdentifier(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public BOMIdentifierType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			/// <summary>
			/// Each call builds a new BOMIdentifierType around the node at that index, so repeated
			/// calls do not return the same object.
			/// </summary>
			public BOMIdentifierType At(int index)
			{
				return new BOMIdentifierType(owner.GetElementAt(info, index));
			}
			public BOMIdentifierType First
			{
				get
				{
					return new BOMIdentifierType(owner.GetElementFirst(info));
				}
			}
			public BOMIdentifierType Last
			{
				get
				{
					return new BOMIdentifierType(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Child creation is left to CreateElement, which also decides where the new element
			/// sits among its siblings; the result comes back wrapped.
			/// </summary>
			public BOMIdentifierType Append()
			{
				return new BOMIdentifierType(owner.CreateElement(info));
			}
			public bool Exists
			{
				get
				{
					// Derived by counting on each call: for example, a Count of 0 gives false and
					// a Count of 2 gives true.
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
			/// <summary>
			/// Passes no index, unlike RemoveAt, so which children go is decided by
			/// TypeBase.RemoveElement.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Nodes come from XmlTreeOperations.GetElements, and each is wrapped as
			/// BOMIdentifierType only when the enumerator's Current is read.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new BOMIdentifierType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		/// <summary>
		/// Same pattern as the BOMIdentifier accessor, but children are wrapped as xs.anyType.
		/// </summary>
		public class MemberElement_Log : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberElement_Log(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public XmlV2Class.MaterialStructureActualGrouped.xs.anyType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			public XmlV2Class.MaterialStructureActualGrouped.xs.anyType At(int index)
			{
				return new XmlV2Class.MaterialStructureActualGrouped.xs.anyType(owner.GetElementAt(info, index));
			}
			public XmlV2Class.MaterialStructureActualGrouped.xs.anyType First
			{
				get
				{
					return new XmlV2Class.MaterialStructureActualGrouped.xs.anyType(owner.GetElementFirst(info));
				}
			}
			public XmlV2Class.MaterialStructureActualGrouped.xs.anyType Last
			{
				get
				{
					return new XmlV2Class.MaterialStructureActualGrouped.xs.anyType(owner.GetElementLast(info));
				}
			}
			public XmlV2Class.MaterialStructureActualGrouped.xs.anyType Append()
			{
				return new XmlV2Class.MaterialStructureActualGrouped.xs.anyType(owner.CreateElement(info));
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
				// Wraps each node from GetElements as xs.anyType when the enumerator's Current is
				// read.
				return new XmlV2Class.MaterialStructureActualGrouped.xs.anyType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
	}
}
