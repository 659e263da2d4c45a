/*
 * Wraps one XML node as a typed reception header, exposing six attributes and four repeatable
 * child elements through small accessor objects. The constructor passes the node to the base type
 * and then calls instantiateMembers, which gives each accessor this header as its owner plus a
 * member descriptor taken from Prepedimento_TypeInfo.binder. Accessors store no node or value of
 * their own: every read, write, count and removal goes back through owner.Node, so they always
 * reflect the current state of the tree. Element accessors wrap each child node they find in a
 * fresh typed wrapper, and the nested Enumerator does the same for whole header nodes.
 */
using System;

using Altova;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Prepedimento
{
	#region WMSReceptionHeader Class

	/// <summary>
	/// Derives from TypeBase, whose Node property and attribute and element helpers every accessor
	/// below reaches through its owner reference.
	/// </summary>
	public class WMSReceptionHeader : Altova.Xml.TypeBase
	{
		#region Static Interface
		/// <summary>
		/// Hides the base StaticInfo with new and builds a fresh ComplexType from the binder's type
		/// table on every get, so two reads return distinct objects that describe the same schema
		/// type.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get {
				return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_WMSReceptionHeader]);
			}
		}
		#endregion

		#region Constructors

		/// <summary>
		/// The base constructor runs first and stores the node, and only then are the accessors
		/// created. Until instantiateMembers returns, every member field is null, and without that
		/// call any use of a member would throw NullReferenceException.
		/// </summary>
		public WMSReceptionHeader(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion // Constructors

		#region Members
		/// <summary>
		/// These public fields start as null and are filled only by instantiateMembers. Assigning
		/// one from outside replaces that accessor for this instance alone.
		/// </summary>
		public WMSReceptionHeader.MemberAttribute_WMSReceptionNumber WMSReceptionNumber = null;
		public WMSReceptionHeader.MemberAttribute_Date Date = null;
		public WMSReceptionHeader.MemberAttribute_CustomsBroker CustomsBroker = null;
		public WMSReceptionHeader.MemberAttribute_ImportExportNumber ImportExportNumber = null;
		public WMSReceptionHeader.MemberAttribute_PaymentDate PaymentDate = null;
		public WMSReceptionHeader.MemberAttribute_Comments Comments = null;
		public WMSReceptionHeader.MemberElement_Company Company = null;
		public WMSReceptionHeader.MemberElement_ReceptionLocation ReceptionLocation = null;
		public WMSReceptionHeader.MemberElement_Items Items = null;
		public WMSReceptionHeader.MemberElement_File File = null;
		#endregion // Members

		#region Initialize Members

/// <summary>
/// Each accessor gets this header as owner and the binder.Members entry selected by its constant.
/// That constant is the only thing tying a field to its XML attribute or element, so a line copied
/// without changing the constant would make two fields address the same member.
/// </summary>
private void instantiateMembers()
{
			WMSReceptionNumber = new WMSReceptionHeader.MemberAttribute_WMSReceptionNumber(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_WMSReceptionNumber]);
			Date = new WMSReceptionHeader.MemberAttribute_Date(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_Date]);
			CustomsBroker = new WMSReceptionHeader.MemberAttribute_CustomsBroker(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_CustomsBroker]);
			ImportExportNumber = new WMSReceptionHeader.MemberAttribute_ImportExportNumber(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_ImportExportNumber]);
			PaymentDate = new WMSReceptionHeader.MemberAttribute_PaymentDate(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_PaymentDate]);
			Comments = new WMSReceptionHeader.MemberAttribute_Comments(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_Comments]);
			Company = new WMSReceptionHeader.MemberElement_Company(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_Company]);
			ReceptionLocation = new WMSReceptionHeader.MemberElement_ReceptionLocation(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_ReceptionLocation]);
			Items = new WMSReceptionHeader.MemberElement_Items(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_Items]);
			File = new WMSReceptionHeader.MemberElement_File(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_File]);
}
		#endregion // Initialize Members


		#region WMSReceptionNumber Member

		/// <summary>
		/// Gives string access to one attribute of the owner's node. It holds only the owner and
		/// the member descriptor, so it follows the owner's current node rather than a snapshot.
		/// </summary>
		public class MemberAttribute_WMSReceptionNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_WMSReceptionNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					// Locates the attribute on the owner's node with FindAttribute and converts it
					// with CastToString under the member's rules. Nothing is cached, so each read
					// consults the tree again.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					// Writes straight into the owner's node through SetValue, using the descriptor
					// to choose the attribute.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Uses owner.GetAttribute rather than the FindAttribute call in the getter, and
			/// reports false only when that lookup yields null. Calling it before Value tells an
			/// absent attribute apart from whatever the cast returns for it.
			/// </summary>
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Creates a new Meta.Attribute wrapper around the descriptor on each get, with no
			/// caching.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		#endregion

		#region Date Member

		/// <summary>
		/// Follows the same pattern as the string attributes, but the value is typed as
		/// Altova.Types.DateTime.
		/// </summary>
		public class MemberAttribute_Date
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Date(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Altova.Types.DateTime Value
			{
				get
				{
					// The conversion goes through CastToDateTime instead of CastToString, so the
					// text stored in the attribute is parsed as a date on each read.
					return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		#endregion

		#region CustomsBroker Member

		/// <summary>
		/// A string attribute accessor with the same owner-and-descriptor pattern as
		/// WMSReceptionNumber.
		/// </summary>
		public class MemberAttribute_CustomsBroker
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CustomsBroker(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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

			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		#endregion

		#region ImportExportNumber Member

		/// <summary>
		/// A string attribute accessor with the same owner-and-descriptor pattern as
		/// WMSReceptionNumber.
		/// </summary>
		public class MemberAttribute_ImportExportNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ImportExportNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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

			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		#endregion

		#region PaymentDate Member

		/// <summary>
		/// A date attribute accessor with the same shape as the Date member, converting through
		/// CastToDateTime.
		/// </summary>
		public class MemberAttribute_PaymentDate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_PaymentDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Altova.Types.DateTime Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		#endregion

		#region Comments Member

		/// <summary>
		/// A string attribute accessor with the same owner-and-descriptor pattern as
		/// WMSReceptionNumber.
		/// </summary>
		public class MemberAttribute_Comments
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Comments(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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

			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		#endregion

		#region Company Element

		/// <summary>
		/// Presents the Company children of the owner's node as a sequence of Entity wrappers. It
		/// implements only the non-generic IEnumerable, so foreach yields object and callers must
		/// cast each item to Entity.
		/// </summary>
		public class MemberElement_Company : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Company(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// The indexer simply forwards to At, so both share the same index handling in
			/// GetElementAt.
			/// </summary>
			public Entity this[int i]
			{
				get
				{
					return At(i);
				}
			}

			public Entity At(int index)
			{
				// Returns a new Entity over the node found by GetElementAt each time it is called.
				// Two calls with the same index therefore give different wrapper objects over one
				// node.
				return new Entity(owner.GetElementAt(info, index));
			}
			public Entity First
			{
				get
				{
					return new Entity(owner.GetElementFirst(info));
				}
			}

			public Entity Last
			{
				get
				{
					return new Entity(owner.GetElementLast(info));
				}
			}

			/// <summary>
			/// Creates a new child element through CreateElement on the owner and returns a wrapper
			/// over it, so the child is already in the tree when the caller starts filling it.
			/// </summary>
			public Entity Append()
			{
				return new Entity(owner.CreateElement(info));
			}

			/// <summary>
			/// Derived from Count, so each check counts the matching children again. For example,
			/// Count 0 gives false and Count 2 gives true.
			/// </summary>
			public bool Exists
			{
				get
				{
					return (this.Count > 0);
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
			/// Takes the matching child nodes from GetElements on the owner's node and wraps their
			/// enumerator in Entity.Enumerator, which turns each node into an Entity as it is read.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Entity.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		#endregion

		#region ReceptionLocation Element

		/// <summary>
		/// The same element accessor pattern as Company, but each child is wrapped as
		/// CompanyLocation.
		/// </summary>
		public class MemberElement_ReceptionLocation : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_ReceptionLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public CompanyLocation this[int i]
			{
				get
				{
					return At(i);
				}
			}

			public CompanyLocation At(int index)
			{
				return new CompanyLocation(owner.GetElementAt(info, index));
			}
			public CompanyLocation First
			{
				get
				{
					return new CompanyLocation(owner.GetElementFirst(info));
				}
			}

			public CompanyLocation Last
			{
				get
				{
					return new CompanyLocation(owner.GetElementLast(info));
				}
			}

			public CompanyLocation Append()
			{
				return new CompanyLocation(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					return (this.Count > 0);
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
				return new CompanyLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		#endregion

		#region Items Element

		/// <summary>
		/// The same element accessor pattern as Company, but each child is wrapped as ItemsType4.
		/// </summary>
		public class MemberElement_Items : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Items(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public ItemsType4 this[int i]
			{
				get
				{
					return At(i);
				}
			}

			public ItemsType4 At(int index)
			{
				return new ItemsType4(owner.GetElementAt(info, index));
			}
			public ItemsType4 First
			{
				get
				{
					return new ItemsType4(owner.GetElementFirst(info));
				}
			}

			public ItemsType4 Last
			{
				get
				{
					return new ItemsType4(owner.GetElementLast(info));
				}
			}

			public ItemsType4 Append()
			{
				return new ItemsType4(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					return (this.Count > 0);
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
				return new ItemsType4.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		#endregion

		#region File Element

		/// <summary>
		/// The same element accessor pattern as Company, but each child is wrapped as
		/// AttachedDocument.
		/// </summary>
		public class MemberElement_File : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_File(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public AttachedDocument this[int i]
			{
				get
				{
					return At(i);
				}
			}

			public AttachedDocument At(int index)
			{
				return new AttachedDocument(owner.GetElementAt(info, index));
			}
			public AttachedDocument First
			{
				get
				{
					return new AttachedDocument(owner.GetElementFirst(info));
				}
			}

			public AttachedDocument Last
			{
				get
				{
					return new AttachedDocument(owner.GetElementLast(info));
				}
			}

			public AttachedDocument Append()
			{
				return new AttachedDocument(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					return (this.Count > 0);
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
				return new AttachedDocument.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		#endregion


		#region SetXsiType Method
		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace, with the qualified
		/// name WMSReceptionHeader in the empty namespace as its value. Per XML Schema, this tells
		/// schema-aware readers which type the element carries.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("WMSReceptionHeader", ""));
		}
		#endregion

		#region Enumerator Class
		/// <summary>
		/// Adapts a raw node enumerator so that each item comes out as a WMSReceptionHeader
		/// wrapper. EnumeratorBase supplies InnerCurrent.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Casts the inner item to XmlNode, which throws InvalidCastException if it is
					// anything else. Each read of Current builds a new wrapper, and that rerun of
					// instantiateMembers creates all ten accessors again.
					return new WMSReceptionHeader((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		#endregion
	} // class WMSReceptionHeader
	#endregion
} // namespace XmlV2Class.Prepedimento
