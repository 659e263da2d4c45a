#pragma warning disable 1591

namespace XmlV2Class
{
	namespace Transport_Document
	{
		using System = global::System;
		using System.Xml;
		using System.Collections;
		using System.Collections.Generic;
		using Altova.Xml;
		using Altova.Types;
		using Altova.Xml.Meta;

		#region XML class for YardReceptionInOut
		/// <summary>
		/// A class representing element YardReceptionInOut
		/// </summary>
		public class YardReceptionInOut : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Each accessor field is set once by instantiateMembers in the constructor and is
			/// bound to this wrapper. Reading or writing through it acts on the node passed to the
			/// constructor.
			/// </summary>
			public YardReceptionInOut.MemberAttribute_Identifier Identifier;
			public YardReceptionInOut.MemberAttribute_IsOut IsOut;
			public YardReceptionInOut.MemberAttribute_IsLoaded IsLoaded;
			public YardReceptionInOut.MemberAttribute_DateOut DateOut;
			public YardReceptionInOut.MemberAttribute_DateIn DateIn;
			/// <summary>
			/// Child element accessor for Equipment. Every child it returns is wrapped as a
			/// ContainerType.
			/// </summary>
			public YardReceptionInOut.MemberElement_Equipment Equipment;

			#region Static binding methods
			/// <summary>
			/// Builds a new ComplexType from the binder's type table on every get, so two reads
			/// give two distinct objects that describe the same schema type.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo {
				get { return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_YardReceptionInOut]); }
			}
			#endregion // Static binding methods

			// Define the constructor of this class. The "init" parameter
			// provides the XML node that this instance should wrap.
			public YardReceptionInOut(System.Xml.XmlNode init) : base(init) 
			{
				// Must run in the constructor: until it does, every accessor field is null and any
				// member access would throw a NullReferenceException.
				instantiateMembers();
			}
			
			/// <summary>
			/// Pairs each accessor with its schema member by index constant and passes this wrapper
			/// as owner, so all accessors share the one wrapped node.
			/// </summary>
			private void instantiateMembers()
			{
				Identifier = new YardReceptionInOut.MemberAttribute_Identifier(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_Identifier]);
				IsOut = new YardReceptionInOut.MemberAttribute_IsOut(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_IsOut]);
				IsLoaded = new YardReceptionInOut.MemberAttribute_IsLoaded(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_IsLoaded]);
				DateOut = new YardReceptionInOut.MemberAttribute_DateOut(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_DateOut]);
				DateIn = new YardReceptionInOut.MemberAttribute_DateIn(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_DateIn]);
				Equipment = new YardReceptionInOut.MemberElement_Equipment(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_Equipment]);
			}

			/// <summary>
			/// Sets the attribute/value pair for the xsi:type attribute, in order to indicate the
			/// actual type, in case the type of the current element derives from the element's declared type.
			/// </summary>
			public void SetXsiType()
			{
				// Writes an xsi:type attribute in the XMLSchema-instance namespace that names
				// YardReceptionInOut as the element's actual type.
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("YardReceptionInOut" , ""));
			}

			/// <summary>
			/// Hides the base Enumerator. It lazily turns each raw node from the inner enumerator
			/// into a YardReceptionInOut when Current is read.
			/// </summary>
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				/// <summary>
				/// Every read of Current builds a fresh wrapper and runs instantiateMembers again.
				/// The cast throws InvalidCastException if the inner sequence yields something that
				/// is not an XmlNode.
				/// </summary>
				public override object Current { get { return new YardReceptionInOut((System.Xml.XmlNode)InnerCurrent); } }
			}

			/// <summary>
			/// String view of the Identifier attribute. It holds only the owning wrapper and the
			/// member description, never the value itself.
			/// </summary>
			public class MemberAttribute_Identifier
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_Identifier(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public string Value
				{
					// The getter finds the attribute on the owner's current node using the member
					// info and converts it with CastToString. The setter hands the value to
					// SetValue, which writes it back to the same node.
					get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				
				/// <summary>
				/// Returns true if the attribute exists.
				/// </summary>
				/// <returns>true, if the attribute Identifier exists, false otherwise</returns>
				public bool Exists()
				{
					// Reports presence by checking whether the owner's GetAttribute lookup for
					// this member returns null.
					return !(owner.GetAttribute(info) == null);
				}

				/// <summary>
				/// Removes the member, if the XML node exists.
				/// </summary>
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				/// <summary>
				/// Wraps the stored member info in a new Attribute metadata object on every get.
				/// </summary>
				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			}

			/// <summary>
			/// Boolean view of the IsOut attribute, shaped like the Identifier accessor but
			/// converting with CastToBool.
			/// </summary>
			public class MemberAttribute_IsOut
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_IsOut(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public bool Value
				{
					// Reads and converts on every get, so a value cached by the caller can go
					// stale if another accessor or code path edits the node.
					get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				
				/// <summary>
				/// Returns true if the attribute exists.
				/// </summary>
				/// <returns>true, if the attribute IsOut exists, false otherwise</returns>
				public bool Exists()
				{
					return !(owner.GetAttribute(info) == null);
				}

				/// <summary>
				/// Removes the member, if the XML node exists.
				/// </summary>
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			}

			/// <summary>
			/// Boolean view of the IsLoaded attribute. It reads and writes the owner's node in the
			/// same way as IsOut.
			/// </summary>
			public class MemberAttribute_IsLoaded
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_IsLoaded(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public bool Value
				{
					// CastToBool turns the attribute found by FindAttribute into a bool. The
					// setter stores the bool through SetValue.
					get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				
				/// <summary>
				/// Returns true if the attribute exists.
				/// </summary>
				/// <returns>true, if the attribute IsLoaded exists, false otherwise</returns>
				public bool Exists()
				{
					return !(owner.GetAttribute(info) == null);
				}

				/// <summary>
				/// Removes the member, if the XML node exists.
				/// </summary>
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			}

			/// <summary>
			/// Date-time view of the DateOut attribute, using Altova.Types.DateTime instead of
			/// System.DateTime.
			/// </summary>
			public class MemberAttribute_DateOut
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_DateOut(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public Altova.Types.DateTime Value
				{
					// The getter converts the located attribute with CastToDateTime. The setter
					// passes the Altova DateTime to SetValue for writing.
					get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				
				/// <summary>
				/// Returns true if the attribute exists.
				/// </summary>
				/// <returns>true, if the attribute DateOut exists, false otherwise</returns>
				public bool Exists()
				{
					// Use this before reading Value when the attribute may be absent, since the
					// getter itself does no presence check.
					return !(owner.GetAttribute(info) == null);
				}

				/// <summary>
				/// Removes the member, if the XML node exists.
				/// </summary>
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			}

			/// <summary>
			/// Date-time view of the DateIn attribute, the counterpart of DateOut.
			/// </summary>
			public class MemberAttribute_DateIn
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_DateIn(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public Altova.Types.DateTime Value
				{
					// Both directions go through the owner's node, so DateIn and DateOut work on
					// separate attributes of the same element.
					get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				
				/// <summary>
				/// Returns true if the attribute exists.
				/// </summary>
				/// <returns>true, if the attribute DateIn exists, false otherwise</returns>
				public bool Exists()
				{
					return !(owner.GetAttribute(info) == null);
				}

				/// <summary>
				/// Removes the member, if the XML node exists.
				/// </summary>
				public void Remove()
				{
					// Removal is delegated to the owner's RemoveAttribute with this member's info.
					owner.RemoveAttribute(info);
				}

				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			}

			/// <summary>
			/// Collection-style access to the Equipment children. Each member asks the owner
			/// afresh, so Count and indexing always reflect the tree as it is now.
			/// </summary>
			public class MemberElement_Equipment : IEnumerable
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberElement_Equipment(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				/// <summary>
				/// The indexer simply forwards to At, so both give the same result for the same
				/// index.
				/// </summary>
				public ContainerType this[int i] { get { return At(i); } }
				/// <summary>
				/// Wraps the node that GetElementAt returns for the given position in a new
				/// ContainerType.
				/// </summary>
				public ContainerType At(int index) { return new ContainerType(owner.GetElementAt(info, index)); }
				public ContainerType First { get { return new ContainerType(owner.GetElementFirst(info)); } }
				public ContainerType Last { get { return new ContainerType(owner.GetElementLast(info)); } }
				/// <summary>
				/// Asks the owner to create a new Equipment child and returns it already wrapped,
				/// ready for its fields to be set.
				/// </summary>
				public ContainerType Append() { return new ContainerType(owner.CreateElement(info)); }
				/// <summary>
				/// Derived from Count: 0 children gives false and 3 children gives true.
				/// </summary>
				public bool Exists { get { return Count > 0; } }
				public int Count { get { return owner.CountElement(info); } }
				/// <summary>
				/// Remove takes no index and goes through RemoveElement, while RemoveAt removes the
				/// child at one position through RemoveElementAt.
				/// </summary>
				public void Remove() { owner.RemoveElement(info); }
				public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

				public System.Collections.IEnumerator GetEnumerator() {
					// Gets the matching child nodes from GetElements and wraps their enumerator in
					// ContainerType.Enumerator. Because the interface is the non-generic
					// IEnumerable, each item comes back as object, and foreach must declare
					// ContainerType to cast it.
					return new ContainerType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}

				/// <summary>
				/// Wraps the member info in a new Element metadata object on every get.
				/// </summary>
				public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
			}
		}
		#endregion // XML class for YardReceptionInOut
		#region XML class for YardReceptionItem
		/// <summary>
		/// A class representing element YardReceptionItem
		/// </summary>
		public class YardReceptionItem : Altova.Xml.TypeBase
		{
			/// <summary>
			/// SerialNumber, Brand, Date and IsEmpty are attribute accessors. PackingList,
			/// YardLocation2 and ReceivedBy are repeating child element accessors.
			/// </summary>
			public YardReceptionItem.MemberAttribute_SerialNumber SerialNumber;
			public YardReceptionItem.MemberAttribute_Brand Brand;
			public YardReceptionItem.MemberAttribute_Date Date;
			public YardReceptionItem.MemberAttribute_IsEmpty IsEmpty;
			public YardReceptionItem.MemberElement_PackingList PackingList;
			/// <summary>
			/// The field is named YardLocation2, but the children it returns are wrapped as
			/// YardLocation.
			/// </summary>
			public YardReceptionItem.MemberElement_YardLocation2 YardLocation2;
			/// <summary>
			/// Children of ReceivedBy are wrapped as User objects.
			/// </summary>
			public YardReceptionItem.MemberElement_ReceivedBy ReceivedBy;

			#region Static binding methods
			public static Altova.Xml.Meta.ComplexType StaticInfo {
				// Looks up the YardReceptionItem entry in the binder's type table and returns a
				// new ComplexType each time.
				get { return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_YardReceptionItem]); }
			}
			#endregion // Static binding methods

			// Define the constructor of this class. The "init" parameter
			// provides the XML node that this instance should wrap.
			public YardReceptionItem(System.Xml.XmlNode init) : base(init) 
			{
				// As with YardReceptionInOut, every accessor stays null until this call has run.
				instantiateMembers();
			}
			
			/// <summary>
			/// Each accessor gets this wrapper and its own MemberInfo, picked by a
			/// YardReceptionItem index constant.
			/// </summary>
			private void instantiateMembers()
			{
				SerialNumber = new YardReceptionItem.MemberAttribute_SerialNumber(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_YardReceptionItem_altova_SerialNumber]);
				Brand = new YardReceptionItem.MemberAttribute_Brand(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_YardReceptionItem_altova_Brand]);
				Date = new YardReceptionItem.MemberAttribute_Date(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_YardReceptionItem_altova_Date]);
				IsEmpty = new YardReceptionItem.MemberAttribute_IsEmpty(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_YardReceptionItem_altova_IsEmpty]);
				PackingList = new YardReceptionItem.MemberElement_PackingList(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_YardReceptionItem_altova_PackingList]);
				YardLocation2 = new YardReceptionItem.MemberElement_YardLocation2(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_YardReceptionItem_altova_YardLocation2]);
				ReceivedBy = new YardReceptionItem.MemberElement_ReceivedBy(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_YardReceptionItem_altova_ReceivedBy]);
			}

			/// <summary>
			/// Sets the attribute/value pair for the xsi:type attribute, in order to indicate the
			/// actual type, in case the type of the current element derives from the element's declared type.
			/// </summary>
			public void SetXsiType()
			{
				// Marks the element as being of type YardReceptionItem through xsi:type, in the
				// XMLSchema-instance namespace.
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("YardReceptionItem" , ""));
			}

			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				/// <summary>
				/// Builds a new YardReceptionItem around the current raw node on each read of
				/// Current.
				/// </summary>
				public override object Current { get { return new YardReceptionItem((System.Xml.XmlNode)InnerCurrent); } }
			}

			/// <summary>
			/// String view of the SerialNumber attribute, holding only the owner and the member
			/// description.
			/// </summary>
			public class MemberAttribute_SerialNumber
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_SerialNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public string Value
				{
					// Converts the located attribute with CastToString when read and writes the
					// string through SetValue when assigned.
					get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				
				/// <summary>
				/// Returns true if the attribute exists.
				/// </summary>
				/// <returns>true, if the attribute SerialNumber exists, false otherwise</returns>
				public bool Exists()
				{
					return !(owner.GetAttribute(info) == null);
				}

				/// <summary>
				/// Removes the member, if the XML node exists.
				/// </summary>
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			}

			public class MemberAttribute_Brand
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_Brand(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public string Value
				{
					// The Brand getter and setter work exactly like SerialNumber's, but against
					// the Brand member info.
					get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				
				/// <summary>
				/// Returns true if the attribute exists.
				/// </summary>
				/// <returns>true, if the attribute Brand exists, false otherwise</returns>
				public bool Exists()
				{
					return !(owner.GetAttribute(info) == null);
				}

				/// <summary>
				/// Removes the member, if the XML node exists.
				/// </summary>
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			}

			/// <summary>
			/// Date view of the Date attribute, using Altova.Types.DateTime.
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
					// CastToDateTime converts the attribute found on the owner's node. Assigning
					// writes the value back through SetValue.
					get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				
				/// <summary>
				/// Returns true if the attribute exists.
				/// </summary>
				/// <returns>true, if the attribute Date exists, false otherwise</returns>
				public bool Exists()
				{
					return !(owner.GetAttribute(info) == null);
				}

				/// <summary>
				/// Removes the member, if the XML node exists.
				/// </summary>
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			}

			/// <summary>
			/// Boolean view of the IsEmpty attribute.
			/// </summary>
			public class MemberAttribute_IsEmpty
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_IsEmpty(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public bool Value
				{
					// Reads through CastToBool and writes through SetValue, both against the
					// owner's current node.
					get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				
				/// <summary>
				/// Returns true if the attribute exists.
				/// </summary>
				/// <returns>true, if the attribute IsEmpty exists, false otherwise</returns>
				public bool Exists()
				{
					return !(owner.GetAttribute(info) == null);
				}

				/// <summary>
				/// Removes the member, if the XML node exists.
				/// </summary>
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			}

			/// <summary>
			/// Collection view of the PackingList children, each wrapped as a
			/// TransportDocumentContainerReference.
			/// </summary>
			public class MemberElement_PackingList : IEnumerable
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberElement_PackingList(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public TransportDocumentContainerReference this[int i] { get { return At(i); } }
				/// <summary>
				/// Wraps the element that GetElementAt returns for this position. It does no range
				/// check of its own before calling the owner.
				/// </summary>
				public TransportDocumentContainerReference At(int index) { return new TransportDocumentContainerReference(owner.GetElementAt(info, index)); }
				public TransportDocumentContainerReference First { get { return new TransportDocumentContainerReference(owner.GetElementFirst(info)); } }
				public TransportDocumentContainerReference Last { get { return new TransportDocumentContainerReference(owner.GetElementLast(info)); } }
				/// <summary>
				/// Creates a new PackingList child through the owner and returns it wrapped, so the
				/// caller can fill it in place.
				/// </summary>
				public TransportDocumentContainerReference Append() { return new TransportDocumentContainerReference(owner.CreateElement(info)); }
				public bool Exists { get { return Count > 0; } }
				public int Count { get { return owner.CountElement(info); } }
				public void Remove() { owner.RemoveElement(info); }
				public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

				public System.Collections.IEnumerator GetEnumerator() {
					// Gives foreach a TransportDocumentContainerReference for each matching child
					// by wrapping the enumerator from GetElements.
					return new TransportDocumentContainerReference.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}

				public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
			}

			/// <summary>
			/// Collection view of the YardLocation2 children, each exposed as a YardLocation
			/// wrapper.
			/// </summary>
			public class MemberElement_YardLocation2 : IEnumerable
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberElement_YardLocation2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public YardLocation this[int i] { get { return At(i); } }
				/// <summary>
				/// Each call wraps the indexed node anew, so two calls with the same index give
				/// different wrapper objects over the same node.
				/// </summary>
				public YardLocation At(int index) { return new YardLocation(owner.GetElementAt(info, index)); }
				public YardLocation First { get { return new YardLocation(owner.GetElementFirst(info)); } }
				public YardLocation Last { get { return new YardLocation(owner.GetElementLast(info)); } }
				public YardLocation Append() { return new YardLocation(owner.CreateElement(info)); }
				public bool Exists { get { return Count > 0; } }
				/// <summary>
				/// Count is asked of the owner on every get. Read it again after an Append or a
				/// RemoveAt rather than keeping a copy.
				/// </summary>
				public int Count { get { return owner.CountElement(info); } }
				public void Remove() { owner.RemoveElement(info); }
				public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

				public System.Collections.IEnumerator GetEnumerator() {
					// Hands the GetElements enumerator to YardLocation.Enumerator, which wraps
					// each node only when Current is read.
					return new YardLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}

				public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
			}

			/// <summary>
			/// Collection view of the ReceivedBy children, each exposed as a User wrapper.
			/// </summary>
			public class MemberElement_ReceivedBy : IEnumerable
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberElement_ReceivedBy(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public User this[int i] { get { return At(i); } }
				/// <summary>
				/// Wraps the node the owner finds at the given position in a new User.
				/// </summary>
				public User At(int index) { return new User(owner.GetElementAt(info, index)); }
				public User First { get { return new User(owner.GetElementFirst(info)); } }
				public User Last { get { return new User(owner.GetElementLast(info)); } }
				/// <summary>
				/// Adds a new ReceivedBy child through CreateElement and returns it wrapped as a
				/// User.
				/// </summary>
				public User Append() { return new User(owner.CreateElement(info)); }
				public bool Exists { get { return Count > 0; } }
				public int Count { get { return owner.CountElement(info); } }
				/// <summary>
				/// Removes through the owner's RemoveElement with no index. Use RemoveAt to remove
				/// one specific position.
				/// </summary>
				public void Remove() { owner.RemoveElement(info); }
				public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

				public System.Collections.IEnumerator GetEnumerator() {
					// Produces User objects during enumeration by wrapping the enumerator over the
					// matching child nodes.
					return new User.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}

				/// <summary>
				/// Returns new Element metadata around the ReceivedBy member info on each get.
				/// </summary>
				public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
			}
		}
		#endregion // XML class for YardReceptionItem
	}
}

#pragma warning restore 1591
