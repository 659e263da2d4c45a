/*
 * Typed wrappers over System.Xml nodes for two schema types, YardReceptionInOut and
 * YardReceptionItem, with the missing-XML-documentation warning turned off for their public
 * members. Each wrapper's constructor builds one accessor object per attribute or child element
 * and pairs it with a MemberInfo taken by index from
 * Logistic_Invoice_Item_TypeInfo.binder.Members. Attribute accessors convert on every read and
 * write through the Altova XmlTreeOperations helpers against the owner's current Node, so they
 * cache no values. Element accessors present repeated child elements as an indexed, enumerable
 * list and wrap each node in its own typed class. The nested Enumerator classes turn raw node
 * sequences back into these wrappers.
 */
#pragma warning disable 1591

namespace XmlV2Class
{
	namespace Logistic_Invoice_Item
	{
		// YardReceptionInOut
		public class YardReceptionInOut : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Accessor for a string attribute. It stores only the owning wrapper and the member
			/// metadata. Every call therefore reaches the owner's node as it is at that moment.
			/// </summary>
			public class MemberAttribute_Identifier
			{
				public MemberAttribute_Identifier(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public string Value
				{
					// Finds the attribute on the owner's node by the member info, then converts it
					// with CastToString using the same info. What comes back when the attribute is
					// absent is decided by CastToString, not here.
					get { return Altova.Xml.XmlTreeOperations.CastToString (Altova.Xml.XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info); }
					// Writes straight through to the node with SetValue. Nothing is cached, so a
					// later read returns whatever the node then holds.
					set { Altova.Xml.XmlTreeOperations.SetValue (this.owner.Node, this.info, value); }
				}

				/// <summary>
				/// Checks presence through owner.GetAttribute rather than the FindAttribute path
				/// that Value uses. Call it first when absence must be told apart from a converted
				/// default.
				/// </summary>
				public bool Exists()
				{
					return (this.owner.GetAttribute(this.info) != null);
				}
				public void Remove()
				{
					this.owner.RemoveAttribute(this.info);
				}
				
				/// <summary>
				/// Builds a new metadata wrapper around the same MemberInfo on every access.
				/// </summary>
				public Altova.Xml.Meta.Attribute Info
				{
					get { return new Altova.Xml.Meta.Attribute(this.info); }
				}


				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			}
			/// <summary>
			/// Public and writable. It is assigned once in instantiateMembers, and replacing it
			/// changes which accessor callers reach.
			/// </summary>
			public MemberAttribute_Identifier Identifier;
			/// <summary>
			/// Same pattern as Identifier, but values are read with CastToBool and written as bool.
			/// </summary>
			public class MemberAttribute_IsOut
			{
				public MemberAttribute_IsOut(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public bool Value
				{
					get { return Altova.Xml.XmlTreeOperations.CastToBool (Altova.Xml.XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info); }
					set { Altova.Xml.XmlTreeOperations.SetValue (this.owner.Node, this.info, value); }
				}

				public bool Exists()
				{
					return (this.owner.GetAttribute(this.info) != null);
				}
				public void Remove()
				{
					this.owner.RemoveAttribute(this.info);
				}
				
				public Altova.Xml.Meta.Attribute Info
				{
					get { return new Altova.Xml.Meta.Attribute(this.info); }
				}


				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			}
			public MemberAttribute_IsOut IsOut;
			/// <summary>
			/// Boolean attribute accessor. Its reads and writes go to the node only, like IsOut.
			/// </summary>
			public class MemberAttribute_IsLoaded
			{
				public MemberAttribute_IsLoaded(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public bool Value
				{
					get { return Altova.Xml.XmlTreeOperations.CastToBool (Altova.Xml.XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info); }
					set { Altova.Xml.XmlTreeOperations.SetValue (this.owner.Node, this.info, value); }
				}

				public bool Exists()
				{
					return (this.owner.GetAttribute(this.info) != null);
				}
				public void Remove()
				{
					this.owner.RemoveAttribute(this.info);
				}
				
				public Altova.Xml.Meta.Attribute Info
				{
					get { return new Altova.Xml.Meta.Attribute(this.info); }
				}


				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			}
			public MemberAttribute_IsLoaded IsLoaded;
			/// <summary>
			/// Date-time attribute accessor. Reads convert with CastToDateTime into
			/// Altova.Types.DateTime, and writes pass that type to SetValue.
			/// </summary>
			public class MemberAttribute_DateOut
			{
				public MemberAttribute_DateOut(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public Altova.Types.DateTime Value
				{
					get { return Altova.Xml.XmlTreeOperations.CastToDateTime (Altova.Xml.XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info); }
					set { Altova.Xml.XmlTreeOperations.SetValue (this.owner.Node, this.info, value); }
				}

				public bool Exists()
				{
					return (this.owner.GetAttribute(this.info) != null);
				}
				public void Remove()
				{
					this.owner.RemoveAttribute(this.info);
				}
				
				public Altova.Xml.Meta.Attribute Info
				{
					get { return new Altova.Xml.Meta.Attribute(this.info); }
				}


				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			}
			public MemberAttribute_DateOut DateOut;
			public class MemberAttribute_DateIn
			{
				public MemberAttribute_DateIn(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public Altova.Types.DateTime Value
				{
					get { return Altova.Xml.XmlTreeOperations.CastToDateTime (Altova.Xml.XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info); }
					set { Altova.Xml.XmlTreeOperations.SetValue (this.owner.Node, this.info, value); }
				}

				public bool Exists()
				{
					return (this.owner.GetAttribute(this.info) != null);
				}
				public void Remove()
				{
					this.owner.RemoveAttribute(this.info);
				}
				
				public Altova.Xml.Meta.Attribute Info
				{
					get { return new Altova.Xml.Meta.Attribute(this.info); }
				}


				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			}
			public MemberAttribute_DateIn DateIn;
			/// <summary>
			/// List view over repeated Equipment child elements. Count, indexing and removal all go
			/// through the owner, so the view always reflects the live node. Each access creates a
			/// new ContainerType wrapper.
			/// </summary>
			public class MemberElement_Equipment : System.Collections.IEnumerable
			{
				public MemberElement_Equipment(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				/// <summary>
				/// Indexer that only forwards to At, so both share the same bounds behaviour.
				/// </summary>
				public ContainerType this[int i]
				{
					get { return At(i); }
				}
				/// <summary>
				/// Passes the index unchanged to owner.GetElementAt and wraps the node it returns.
				/// Any range checking happens there.
				/// </summary>
				public ContainerType At(int index)
				{
					return new ContainerType(this.owner.GetElementAt(this.info, index));
				}
				/// <summary>
				/// First and Last ask the owner for the end nodes directly instead of going through
				/// Count and At.
				/// </summary>
				public ContainerType First
				{
					get { return new ContainerType(this.owner.GetElementFirst(this.info)); }
				}
				public ContainerType Last
				{
					get { return new ContainerType(this.owner.GetElementLast(this.info)); }
				}
				/// <summary>
				/// Asks the owner to create a child element for this member and wraps the node it
				/// returns.
				/// </summary>
				public ContainerType Append()
				{
					return new ContainerType(this.owner.CreateElement(this.info));
				}
				/// <summary>
				/// Derived from Count, so every check counts the elements again. For example, with
				/// zero Equipment children Count is 0 and Exists is false.
				/// </summary>
				public bool Exists
				{
					get { return this.Count > 0; }
				}

				public int Count
				{
					get { return owner.CountElement(this.info); }
				}


				/// <summary>
				/// Passes only the member info, so it targets the member as a whole. RemoveAt below
				/// picks a single occurrence by index.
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
				/// GetElements yields raw nodes, and ContainerType.Enumerator wraps each one on
				/// Current. Because the enumerator is non-generic, foreach must name the element
				/// type, for example foreach (ContainerType c in Equipment).
				/// </summary>
				public System.Collections.IEnumerator GetEnumerator()
				{
					return new ContainerType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator());
				}
				
				public Altova.Xml.Meta.Element Info
				{
					get { return new Altova.Xml.Meta.Element(this.info); }
				}


				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			}
			public MemberElement_Equipment Equipment;

			/// <summary>
			/// Builds a new ComplexType descriptor on each access from the binder's type table, at
			/// this type's index.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_YardReceptionInOut]); }
			}

			/// <summary>
			/// The base constructor takes the node first, then the accessors are created. The
			/// accessors keep a reference to this wrapper rather than to the node, so they follow
			/// owner.Node.
			/// </summary>
			public YardReceptionInOut(System.Xml.XmlNode init) : base (init)
			{
				this.instantiateMembers();
			}
			/// <summary>
			/// Each field is paired with the MemberInfo at a named index in binder.Members. A wrong
			/// index would make that accessor read and write another member's data.
			/// </summary>
			private void instantiateMembers()
			{
				this.Identifier = new MemberAttribute_Identifier(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_Identifier]);
				this.IsOut = new MemberAttribute_IsOut(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_IsOut]);
				this.IsLoaded = new MemberAttribute_IsLoaded(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_IsLoaded]);
				this.DateOut = new MemberAttribute_DateOut(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_DateOut]);
				this.DateIn = new MemberAttribute_DateIn(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_DateIn]);
				this.Equipment = new MemberElement_Equipment(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_Equipment]);
			}

			/// <summary>
			/// Sets the xsi:type attribute in the XML Schema instance namespace to the qualified
			/// name YardReceptionInOut with an empty namespace URI, marking the node's type
			/// explicitly in the document.
			/// </summary>
			public void SetXsiType()
			{
				Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("YardReceptionInOut", ""));
			}

			/// <summary>
			/// Hides any inherited Enumerator with new. The element-list accessors of other types
			/// use it to wrap each node of a YardReceptionInOut sequence.
			/// </summary>
			internal new class Enumerator : XmlV2Class.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					// Casts each inner item to XmlNode before wrapping it, so a non-node item
					// makes the cast throw InvalidCastException. A new wrapper is created on every
					// read of Current.
					get { return new YardReceptionInOut((System.Xml.XmlNode)this.InnerCurrent); }
				}
			}
		}

		// YardReceptionItem
		public class YardReceptionItem : Altova.Xml.TypeBase
		{
			/// <summary>
			/// String attribute accessor. It reads through FindAttribute and CastToString and
			/// writes through SetValue, with no local state.
			/// </summary>
			public class MemberAttribute_SerialNumber
			{
				public MemberAttribute_SerialNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public string Value
				{
					get { return Altova.Xml.XmlTreeOperations.CastToString (Altova.Xml.XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info); }
					set { Altova.Xml.XmlTreeOperations.SetValue (this.owner.Node, this.info, value); }
				}

				public bool Exists()
				{
					return (this.owner.GetAttribute(this.info) != null);
				}
				public void Remove()
				{
					this.owner.RemoveAttribute(this.info);
				}
				
				public Altova.Xml.Meta.Attribute Info
				{
					get { return new Altova.Xml.Meta.Attribute(this.info); }
				}


				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			}
			public MemberAttribute_SerialNumber SerialNumber;
			/// <summary>
			/// String attribute accessor with the same live read and write path as SerialNumber.
			/// </summary>
			public class MemberAttribute_Brand
			{
				public MemberAttribute_Brand(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public string Value
				{
					get { return Altova.Xml.XmlTreeOperations.CastToString (Altova.Xml.XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info); }
					set { Altova.Xml.XmlTreeOperations.SetValue (this.owner.Node, this.info, value); }
				}

				public bool Exists()
				{
					return (this.owner.GetAttribute(this.info) != null);
				}
				public void Remove()
				{
					this.owner.RemoveAttribute(this.info);
				}
				
				public Altova.Xml.Meta.Attribute Info
				{
					get { return new Altova.Xml.Meta.Attribute(this.info); }
				}


				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			}
			public MemberAttribute_Brand Brand;
			/// <summary>
			/// Date-time attribute accessor. Reads convert to Altova.Types.DateTime through
			/// CastToDateTime.
			/// </summary>
			public class MemberAttribute_Date
			{
				public MemberAttribute_Date(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public Altova.Types.DateTime Value
				{
					get { return Altova.Xml.XmlTreeOperations.CastToDateTime (Altova.Xml.XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info); }
					set { Altova.Xml.XmlTreeOperations.SetValue (this.owner.Node, this.info, value); }
				}

				public bool Exists()
				{
					return (this.owner.GetAttribute(this.info) != null);
				}
				public void Remove()
				{
					this.owner.RemoveAttribute(this.info);
				}
				
				public Altova.Xml.Meta.Attribute Info
				{
					get { return new Altova.Xml.Meta.Attribute(this.info); }
				}


				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			}
			public MemberAttribute_Date Date;
			/// <summary>
			/// Boolean attribute accessor. As with the others, use Exists to tell a missing
			/// attribute apart from a converted value.
			/// </summary>
			public class MemberAttribute_IsEmpty
			{
				public MemberAttribute_IsEmpty(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public bool Value
				{
					get { return Altova.Xml.XmlTreeOperations.CastToBool (Altova.Xml.XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info); }
					set { Altova.Xml.XmlTreeOperations.SetValue (this.owner.Node, this.info, value); }
				}

				public bool Exists()
				{
					return (this.owner.GetAttribute(this.info) != null);
				}
				public void Remove()
				{
					this.owner.RemoveAttribute(this.info);
				}
				
				public Altova.Xml.Meta.Attribute Info
				{
					get { return new Altova.Xml.Meta.Attribute(this.info); }
				}


				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			}
			public MemberAttribute_IsEmpty IsEmpty;
			/// <summary>
			/// List view over PackingList children. Each entry is wrapped as a
			/// TransportDocumentContainerReference, and Count, Exists and removal all work on the
			/// owner's node.
			/// </summary>
			public class MemberElement_PackingList : System.Collections.IEnumerable
			{
				public MemberElement_PackingList(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public TransportDocumentContainerReference this[int i]
				{
					get { return At(i); }
				}
				public TransportDocumentContainerReference At(int index)
				{
					return new TransportDocumentContainerReference(this.owner.GetElementAt(this.info, index));
				}
				public TransportDocumentContainerReference First
				{
					get { return new TransportDocumentContainerReference(this.owner.GetElementFirst(this.info)); }
				}
				public TransportDocumentContainerReference Last
				{
					get { return new TransportDocumentContainerReference(this.owner.GetElementLast(this.info)); }
				}
				public TransportDocumentContainerReference Append()
				{
					return new TransportDocumentContainerReference(this.owner.CreateElement(this.info));
				}
				public bool Exists
				{
					get { return this.Count > 0; }
				}

				public int Count
				{
					get { return owner.CountElement(this.info); }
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
					// Enumeration wraps each raw node through
					// TransportDocumentContainerReference.Enumerator, so loop variables must use
					// that type.
					return new TransportDocumentContainerReference.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator());
				}
				
				public Altova.Xml.Meta.Element Info
				{
					get { return new Altova.Xml.Meta.Element(this.info); }
				}


				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			}
			public MemberElement_PackingList PackingList;
			/// <summary>
			/// List view whose entries are wrapped as YardLocation. It works the same way as
			/// PackingList, including the Count-based Exists.
			/// </summary>
			public class MemberElement_YardLocation2 : System.Collections.IEnumerable
			{
				public MemberElement_YardLocation2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public YardLocation this[int i]
				{
					get { return At(i); }
				}
				public YardLocation At(int index)
				{
					return new YardLocation(this.owner.GetElementAt(this.info, index));
				}
				public YardLocation First
				{
					get { return new YardLocation(this.owner.GetElementFirst(this.info)); }
				}
				public YardLocation Last
				{
					get { return new YardLocation(this.owner.GetElementLast(this.info)); }
				}
				public YardLocation Append()
				{
					return new YardLocation(this.owner.CreateElement(this.info));
				}
				public bool Exists
				{
					get { return this.Count > 0; }
				}

				public int Count
				{
					get { return owner.CountElement(this.info); }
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
					return new YardLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator());
				}
				
				public Altova.Xml.Meta.Element Info
				{
					get { return new Altova.Xml.Meta.Element(this.info); }
				}


				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			}
			public MemberElement_YardLocation2 YardLocation2;
			/// <summary>
			/// List view whose entries are wrapped as User. Append, At, First and Last each return
			/// a new wrapper over the node the owner supplies.
			/// </summary>
			public class MemberElement_ReceivedBy : System.Collections.IEnumerable
			{
				public MemberElement_ReceivedBy(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public User this[int i]
				{
					get { return At(i); }
				}
				public User At(int index)
				{
					return new User(this.owner.GetElementAt(this.info, index));
				}
				public User First
				{
					get { return new User(this.owner.GetElementFirst(this.info)); }
				}
				public User Last
				{
					get { return new User(this.owner.GetElementLast(this.info)); }
				}
				public User Append()
				{
					return new User(this.owner.CreateElement(this.info));
				}
				public bool Exists
				{
					get { return this.Count > 0; }
				}

				public int Count
				{
					get { return owner.CountElement(this.info); }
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
					return new User.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator());
				}
				
				public Altova.Xml.Meta.Element Info
				{
					get { return new Altova.Xml.Meta.Element(this.info); }
				}


				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			}
			public MemberElement_ReceivedBy ReceivedBy;

			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_YardReceptionItem]); }
			}

			/// <summary>
			/// Stores the node through the base constructor and then creates all seven accessors. A
			/// wrapper is usable only after this finishes.
			/// </summary>
			public YardReceptionItem(System.Xml.XmlNode init) : base (init)
			{
				this.instantiateMembers();
			}
			/// <summary>
			/// Pairs each of the seven accessors with its MemberInfo index. A field added to this
			/// class stays null unless it is assigned here.
			/// </summary>
			private void instantiateMembers()
			{
				this.SerialNumber = new MemberAttribute_SerialNumber(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_YardReceptionItem_altova_SerialNumber]);
				this.Brand = new MemberAttribute_Brand(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_YardReceptionItem_altova_Brand]);
				this.Date = new MemberAttribute_Date(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_YardReceptionItem_altova_Date]);
				this.IsEmpty = new MemberAttribute_IsEmpty(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_YardReceptionItem_altova_IsEmpty]);
				this.PackingList = new MemberElement_PackingList(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_YardReceptionItem_altova_PackingList]);
				this.YardLocation2 = new MemberElement_YardLocation2(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_YardReceptionItem_altova_YardLocation2]);
				this.ReceivedBy = new MemberElement_ReceivedBy(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_YardReceptionItem_altova_ReceivedBy]);
			}

			/// <summary>
			/// Marks the node with xsi:type YardReceptionItem in the schema-instance namespace,
			/// using an empty namespace URI for the type name.
			/// </summary>
			public void SetXsiType()
			{
				Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("YardReceptionItem", ""));
			}

			/// <summary>
			/// Wraps each node of a YardReceptionItem sequence. This is the type that element-list
			/// accessors in other classes use when they enumerate YardReceptionItem children.
			/// </summary>
			internal new class Enumerator : XmlV2Class.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					// Casts the inner item to XmlNode and returns a new YardReceptionItem on every
					// read of Current.
					get { return new YardReceptionItem((System.Xml.XmlNode)this.InnerCurrent); }
				}
			}
		}
	}
}
#pragma warning restore 1591
