/*
 * Wraps System.Xml nodes in typed classes whose schema descriptions come from
 * Yard_Reception_InOut_TypeInfo.binder. The four simple types each expose an EnumValues enum and a
 * StaticInfo descriptor, but hold no member accessors. Release_ItemReference builds one accessor
 * object per attribute and child element as it is constructed. Each accessor keeps the owning
 * wrapper and a MemberInfo looked up by a fixed index in binder.Members. Reads and writes go
 * straight to the owner's XmlNode through XmlTreeOperations or TypeBase helpers, so no value is
 * cached and changes to the tree show up at once.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class.Yard_Reception_InOut
{
	#region ReceptionCondition Class

   public class ReceptionCondition : Altova.Xml.TypeBase
   {
      /// <summary>
      /// Invalid is pinned to -1 and the other names take 0 and 1 in declaration order, so eGOOD is
      /// 0 and eBAD is 1. No code in this class converts node text to one of these values.
      /// </summary>
      public enum EnumValues
      {
        eGOOD,        eBAD,        Invalid = -1
      }

      #region Constructors and destructors

        /// <summary>
        /// Each get builds a new SimpleType from the binder's Types table at this class's index
        /// constant, so two reads return two distinct descriptor objects.
        /// </summary>
        public static Altova.Xml.Meta.SimpleType StaticInfo
      {
         get
         {
                return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_ReceptionCondition]);
         }
      }

      /// <summary>
      /// The base constructor stores the node first. instantiateMembers then runs, but it does
      /// nothing here because this simple type has no attributes or children.
      /// </summary>
      public ReceptionCondition(System.Xml.XmlNode init) : base(init)
      {
         instantiateMembers();
      }

      #endregion // Constructors and destructors

      #region Data Members
      #endregion Data Members

      #region Operations

      #endregion Operations
      #region helper functions
      private void instantiateMembers() 
      {
      }

      #endregion // helper functions
   }

   #endregion // ReceptionCondition Class
   #region RelationType Class

   public class RelationType : Altova.Xml.TypeBase
   {
      public enum EnumValues
      {
        /// <summary>
        /// Declaration order gives eCLIENT 0 and eSUPPLIER 1, with Invalid pinned to -1.
        /// </summary>
        eCLIENT,        eSUPPLIER,        Invalid = -1
      }

      #region Constructors and destructors

        public static Altova.Xml.Meta.SimpleType StaticInfo
      {
         get
         {
                return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_RelationType]);
         }
      }

      public RelationType(System.Xml.XmlNode init) : base(init)
      {
         instantiateMembers();
      }

      #endregion // Constructors and destructors

      #region Data Members
      #endregion Data Members

      #region Operations

      #endregion Operations
      #region helper functions
      private void instantiateMembers() 
      {
      }

      #endregion // helper functions
   }

   #endregion // RelationType Class
   #region RouteType Class

   public class RouteType : Altova.Xml.TypeBase
   {
      public enum EnumValues
      {
        /// <summary>
        /// The values run in declaration order from eDOOR_TO_DOOR as 0 up to ePORT__D__TO_DOOR as
        /// 5, with Invalid pinned to -1.
        /// </summary>
        eDOOR_TO_DOOR,        eDOOR_TO_PORT__O_,        eDOOR_TO_PORT__D_,        ePORT_TO_PORT,        ePORT__O__TO_DOOR,        ePORT__D__TO_DOOR,        Invalid = -1
      }

      #region Constructors and destructors

        public static Altova.Xml.Meta.SimpleType StaticInfo
      {
         get
         {
                return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_RouteType]);
         }
      }

      public RouteType(System.Xml.XmlNode init) : base(init)
      {
         instantiateMembers();
      }

      #endregion // Constructors and destructors

      #region Data Members
      #endregion Data Members

      #region Operations

      #endregion Operations
      #region helper functions
      private void instantiateMembers() 
      {
      }

      #endregion // helper functions
   }

   #endregion // RouteType Class
   #region ReleaseOrderType Class

   public class ReleaseOrderType : Altova.Xml.TypeBase
   {
      public enum EnumValues
      {
        /// <summary>
        /// The values run in declaration order: ePurchase_Release is 0, eSales_Release is 1 and
        /// eReshipment_Release is 2, with Invalid pinned to -1.
        /// </summary>
        ePurchase_Release,        eSales_Release,        eReshipment_Release,        Invalid = -1
      }

      #region Constructors and destructors

        public static Altova.Xml.Meta.SimpleType StaticInfo
      {
         get
         {
                return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_ReleaseOrderType]);
         }
      }

      public ReleaseOrderType(System.Xml.XmlNode init) : base(init)
      {
         instantiateMembers();
      }

      #endregion // Constructors and destructors

      #region Data Members
      #endregion Data Members

      #region Operations

      #endregion Operations
      #region helper functions
      private void instantiateMembers() 
      {
      }

      #endregion // helper functions
   }

   #endregion // ReleaseOrderType Class
   #region Release_ItemReference Class
	/// Base type for Release_ItemReference element children
	public class Release_ItemReference : Altova.Xml.TypeBase
	{
		#region Constructors and destructors

        /// <summary>
        /// This builds a ComplexType rather than a SimpleType, because this type carries attributes
        /// and child elements; a new descriptor is made on every read.
        /// </summary>
        public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
                return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_Release_ItemReference]);
			}
		}

		/// <summary>
		/// The accessors are created after the base constructor has stored the node. They keep a
		/// reference to this wrapper and read owner.Node on each access, so they never see a stale
		/// node.
		/// </summary>
		public Release_ItemReference(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors and destructors

		#region Data Members

		// Define members
		public MemberAttribute_CompanyNumber CompanyNumber;
		/// <summary>
		/// These accessor fields are public and writable, and all of them are assigned in
		/// instantiateMembers. Replacing one from outside would unbind that member from this node.
		/// </summary>
		public MemberAttribute_OrderNumber OrderNumber;
		public MemberAttribute_Item Item;
		public MemberAttribute_ReleaseNumber ReleaseNumber;
		public MemberElement_Release_Item2 Release_Item2;
		public MemberElement_Log2 Log2;


		/// <summary>
		/// Adapts an enumerator over XmlNodes so that each item comes out as a
		/// Release_ItemReference wrapper.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner)
			{}

			public override object Current
			{
				get
				{
					// A new wrapper is made on every read of Current, so two reads of the same
					// position give different objects over the same node. An item that is not an
					// XmlNode makes the cast throw.
					return new Release_ItemReference((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}




		/// <summary>
		/// Attribute accessor. It has no state of its own beyond the owner and the MemberInfo;
		/// every call goes to the owner's current node.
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
					// The attribute is found on the owner's node by its MemberInfo, and
					// CastToString then converts it using that same MemberInfo for type
					// conversion.
					return XmlTreeOperations.CastToString
						(XmlTreeOperations.FindAttribute(owner.Node, info), info);  
				}
				set
				{
					// The value is written through XmlTreeOperations.SetValue with the same
					// MemberInfo, so reads and writes address the same attribute.
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				// This tests for presence only: an attribute that exists but is empty still counts
				// as existing.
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
		/// <summary>
		/// Same pattern as MemberAttribute_CompanyNumber; only the MemberInfo passed in by
		/// instantiateMembers differs.
		/// </summary>
		public class MemberAttribute_OrderNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_OrderNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString
						(XmlTreeOperations.FindAttribute(owner.Node, info), info);  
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
		/// <summary>
		/// Same pattern as MemberAttribute_CompanyNumber, bound to the Item member info.
		/// </summary>
		public class MemberAttribute_Item
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString
						(XmlTreeOperations.FindAttribute(owner.Node, info), info);  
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
		/// <summary>
		/// Same pattern as MemberAttribute_CompanyNumber, bound to the ReleaseNumber member info.
		/// </summary>
		public class MemberAttribute_ReleaseNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ReleaseNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString
						(XmlTreeOperations.FindAttribute(owner.Node, info), info);  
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
		/// <summary>
		/// Collection view over every child element that matches this MemberInfo. Every call asks
		/// the owner afresh, so Count and the indexes follow the tree as it changes.
		/// </summary>
		public class MemberElement_Release_Item2 : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Release_Item2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// The indexer only forwards to At, so both behave the same for any index.
			/// </summary>
			public Release_Item this[int i]
			{
				get { return this.At(i); }
			}

			public Release_Item At(int index)
			{
				// Each call wraps the node returned by GetElementAt in a new Release_Item, so
				// repeated calls give distinct wrappers over the same node.
				return new Release_Item(owner.GetElementAt(info, index));
			}

			public Release_Item First
			{
				get
				{
					return new Release_Item(owner.GetElementFirst(info));
				}
			}

			public Release_Item Last
			{
				get
				{
					return new Release_Item(owner.GetElementLast(info));
				}
			}

			public Release_Item Append()
			{
				// CreateElement adds a new matching child to the owner, and the wrapper returned
				// is bound to that new node.
				return new Release_Item(owner.CreateElement(info));
			}

			public Boolean Exists
			{
				get
				{
					// Exists is derived from Count, so each read counts the matching children
					// again.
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
				// Remove takes no index and goes through RemoveElement, while RemoveAt names a
				// position. After RemoveAt(0), the element that was at index 1 becomes index 0.
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// The matching nodes from GetElements are handed to Release_Item.Enumerator, which
				// decides what type each item is returned as.
				return new Release_Item.Enumerator((XmlTreeOperations.GetElements(owner.Node, info)).GetEnumerator());
			}

			#region Type Safe Extensions

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

			#endregion // Type safe extensions
		}
		/// <summary>
		/// Same collection pattern as MemberElement_Release_Item2, but each node is wrapped as a
		/// Log.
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

			public Log this[int i]
			{
				get { return this.At(i); }
			}

			public Log At(int index)
			{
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

			public Boolean Exists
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
				return new Log.Enumerator((XmlTreeOperations.GetElements(owner.Node, info)).GetEnumerator());
			}

			#region Type Safe Extensions

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

			#endregion // Type safe extensions
		}

		#endregion //DataMembers
		#region helper functions
		/// <summary>
		/// Each accessor gets this wrapper as its owner and the MemberInfo at a fixed index
		/// constant. Those constants must match the order of binder.Members, or an accessor would
		/// read or write a different member.
		/// </summary>
		private void instantiateMembers()
		{
			CompanyNumber = new MemberAttribute_CompanyNumber(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]);
			OrderNumber = new MemberAttribute_OrderNumber(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]);
			Item = new MemberAttribute_Item(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]);
			ReleaseNumber = new MemberAttribute_ReleaseNumber(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]);
			Release_Item2 = new MemberElement_Release_Item2(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]);
			Log2 = new MemberElement_Log2(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]);
		}

		public void SetXsiType()
		{
			// Writes xsi:type in the XML Schema instance namespace with the value
			// Release_ItemReference and an empty namespace. This names the element's type
			// explicitly in the document.
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type",
				"http://www.w3.org/2001/XMLSchema-instance",
				new XmlQualifiedName("Release_ItemReference",""));
		}

		#endregion // helper functions
	}
	#endregion
}
