using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class
{
	namespace InventoryAdjustment
	{
		#region Enunts
		/// <summary>XmlV2Class.InventoryAdjustment.ReceptionCondition is derived from XML Schema simple type InventoryAdjustment:ReceptionCondition</summary>
		public class ReceptionCondition : TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_ReceptionCondition]); }
			}
			
			#region Constructors and destructors
			
			public ReceptionCondition(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			#endregion // Constructors and destructors

			private void instantiateMembers()
			{
			}
			
			#region Enum declaration

			public enum EnumValues 
			{
				
				eGOOD = 0,
				eBAD = 1,
				Invalid = -1
			};

			#endregion
		}
		#endregion

		#region Enunts
		/// <summary>XmlV2Class.InventoryAdjustment.RegimenType is derived from XML Schema simple type InventoryAdjustment:RegimenType</summary>
		public class RegimenType : TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_RegimenType]); }
			}
			
			#region Constructors and destructors
			
			public RegimenType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			#endregion // Constructors and destructors

			private void instantiateMembers()
			{
			}
			
			#region Enum declaration

			public enum EnumValues 
			{
				
				eIMD = 0,
				eEXD = 1,
				eITR = 2,
				eITE = 3,
				eETR = 4,
				eETE = 5,
				eDFI = 6,
				eRFE = 7,
				eTRA = 8,
				eRFS = 9,
				Invalid = -1
			};

			#endregion
		}
		#endregion

		#region Enunts
		/// <summary>XmlV2Class.InventoryAdjustment.RelatedEntityType is derived from XML Schema simple type InventoryAdjustment:RelatedEntityType</summary>
		public class RelatedEntityType : TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_RelatedEntityType]); }
			}
			
			#region Constructors and destructors
			
			public RelatedEntityType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			#endregion // Constructors and destructors

			private void instantiateMembers()
			{
			}
			
			#region Enum declaration

			public enum EnumValues 
			{
				
				e0 = 0,
				e1 = 1,
				e2 = 2,
				Invalid = -1
			};

			#endregion
		}
		#endregion

		#region Enunts
		/// <summary>XmlV2Class.InventoryAdjustment.RelationType is derived from XML Schema simple type InventoryAdjustment:RelationType</summary>
		public class RelationType : TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_RelationType]); }
			}
			
			#region Constructors and destructors
			
			public RelationType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			#endregion // Constructors and destructors

			private void instantiateMembers()
			{
			}
			
			#region Enum declaration

			public enum EnumValues 
			{
				
				eCLIENT = 0,
				eSUPPLIER = 1,
				Invalid = -1
			};

			#endregion
		}
		#endregion

		#region Enunts
		/// <summary>XmlV2Class.InventoryAdjustment.ReleaseOrderType is derived from XML Schema simple type InventoryAdjustment:ReleaseOrderType</summary>
		public class ReleaseOrderType : TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_ReleaseOrderType]); }
			}
			
			#region Constructors and destructors
			
			public ReleaseOrderType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			#endregion // Constructors and destructors

			private void instantiateMembers()
			{
			}
			
			#region Enum declaration

			public enum EnumValues 
			{
				
				ePURCHASE = 0,
				eSALES = 1,
				eRESHIPMENT = 2,
				Invalid = -1
			};

			#endregion
		}
		#endregion

		#region Classes
		/// <summary>XmlV2Class.InventoryAdjustment.Release_ItemReference is derived from XML Schema complex type InventoryAdjustment:Release_ItemReference</summary>
		public class Release_ItemReference : TypeBase
		{
			public MemberAttribute_CompanyNumber CompanyNumber;	// required attribute
			public MemberAttribute_OrderNumber OrderNumber;	// required attribute
			public MemberAttribute_Item Item;	// required attribute
			public MemberAttribute_ReleaseNumber ReleaseNumber;	// required attribute
			public MemberElement_Release_Item2 Release_Item2;
			public MemberElement_Log2 Log2;
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_Release_ItemReference]); }
			}
			
			#region Constructors and destructors
			
			public Release_ItemReference(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			#endregion // Constructors and destructors

			private void instantiateMembers()
			{
				CompanyNumber = new MemberAttribute_CompanyNumber(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]);
				OrderNumber = new MemberAttribute_OrderNumber(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]);
				Item = new MemberAttribute_Item(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]);
				ReleaseNumber = new MemberAttribute_ReleaseNumber(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]);
				Release_Item2 = new MemberElement_Release_Item2(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]);
				Log2 = new MemberElement_Log2(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]);
			}
						
			public void SetXsiType()
			{
				XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Release_ItemReference", ""));
			}
			
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						return new Release_ItemReference((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
			
			/// <summary>MemberAttribute_CompanyNumber represents the required attribute InventoryAdjustment-Release_ItemReference/@CompanyNumber.</summary>
			public class MemberAttribute_CompanyNumber {
				public MemberAttribute_CompanyNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				/// <summary>Gets or sets the value of the InventoryAdjustment-Release_ItemReference/@CompanyNumber attribute as a string value.</summary>
				public string Value
				{
					get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
			
				/// <summary>Returns true if the InventoryAdjustment-Release_ItemReference/@CompanyNumber attribute exists.</summary>
				public bool Exists() {
					return owner.GetAttribute(info) != null;
				}

				/// <summary>Removes the InventoryAdjustment-Release_ItemReference/@CompanyNumber attribute from this element.</summary>
				public void Remove() {
					owner.RemoveAttribute(info);
				}
				public Altova.Xml.Meta.Attribute Info
				{
					get { return new Altova.Xml.Meta.Attribute(info); }
				}
			
				private TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			}
				
			/// <summary>MemberAttribute_OrderNumber represents the required attribute InventoryAdjustment-Release_ItemReference/@OrderNumber.</summary>
			public class MemberAttribute_OrderNumber {
				public MemberAttribute_OrderNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				/// <summary>Gets or sets the value of the InventoryAdjustment-Release_ItemReference/@OrderNumber attribute as a string value.</summary>
				public string Value
				{
					get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
			
				/// <summary>Returns true if the InventoryAdjustment-Release_ItemReference/@OrderNumber attribute exists.</summary>
				public bool Exists() {
					return owner.GetAttribute(info) != null;
				}

				/// <summary>Removes the InventoryAdjustment-Release_ItemReference/@OrderNumber attribute from this element.</summary>
				public void Remove() {
					owner.RemoveAttribute(info);
				}
				public Altova.Xml.Meta.Attribute Info
				{
					get { return new Altova.Xml.Meta.Attribute(info); }
				}
			
				private TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			}
				
			/// <summary>MemberAttribute_Item represents the required attribute InventoryAdjustment-Release_ItemReference/@Item.</summary>
			public class MemberAttribute_Item {
				public MemberAttribute_Item(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				/// <summary>Gets or sets the value of the InventoryAdjustment-Release_ItemReference/@Item attribute as a string value.</summary>
				public string Value
				{
					get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
			
				/// <summary>Returns true if the InventoryAdjustment-Release_ItemReference/@Item attribute exists.</summary>
				public bool Exists() {
					return owner.GetAttribute(info) != null;
				}

				/// <summary>Removes the InventoryAdjustment-Release_ItemReference/@Item attribute from this element.</summary>
				public void Remove() {
					owner.RemoveAttribute(info);
				}
				public Altova.Xml.Meta.Attribute Info
				{
					get { return new Altova.Xml.Meta.Attribute(info); }
				}
			
				private TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			}
				
			/// <summary>MemberAttribute_ReleaseNumber represents the required attribute InventoryAdjustment-Release_ItemReference/@ReleaseNumber.</summary>
			public class MemberAttribute_ReleaseNumber {
				public MemberAttribute_ReleaseNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				/// <summary>Gets or sets the value of the InventoryAdjustment-Release_ItemReference/@ReleaseNumber attribute as a string value.</summary>
				public string Value
				{
					get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
			
				/// <summary>Returns true if the InventoryAdjustment-Release_ItemReference/@ReleaseNumber attribute exists.</summary>
				public bool Exists() {
					return owner.GetAttribute(info) != null;
				}

				/// <summary>Removes the InventoryAdjustment-Release_ItemReference/@ReleaseNumber attribute from this element.</summary>
				public void Remove() {
					owner.RemoveAttribute(info);
				}
				public Altova.Xml.Meta.Attribute Info
				{
					get { return new Altova.Xml.Meta.Attribute(info); }
				}
			
				private TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			}
				
			/// <summary>MemberElement_Release_Item2 represents the zero-to-unbounded element InventoryAdjustment-Release_ItemReference/Release_Item.</summary>
			public class MemberElement_Release_Item2 : System.Collections.IEnumerable {
				public MemberElement_Release_Item2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				/// <summary>Index operator which returns typed InventoryAdjustment.Release_Item objects.</summary>
				public Release_Item this[int i]
				{
					get { return At(i); }
				}
				/// <summary>Returns a typed InventoryAdjustment.Release_Item object by index.</summary>
				public Release_Item At(int index) 
				{ 
					return new Release_Item(owner.GetElementAt(info, index)); 
				}
				
				/// <summary>Returns the first InventoryAdjustment.Release_Item node.</summary>
				public Release_Item First
				{
					get { return new Release_Item(owner.GetElementFirst(info)); }
				}
				
				/// <summary>Returns the last InventoryAdjustment.Release_Item node.</summary>
				public Release_Item Last
				{
					get { return new Release_Item(owner.GetElementLast(info)); }
				}
				
				/// <summary>Creates a new InventoryAdjustment.Release_Item object.</summary>
				public Release_Item Append () {
					return new Release_Item(owner.CreateElement(info));
				}

				/// <summary>Returns true if there is at least one InventoryAdjustment-Release_ItemReference/Release_Item element.</summary>
				public bool Exists
				{
					get { return Count > 0; }
				}

				/// <summary>Returns the count of all existing InventoryAdjustment-Release_ItemReference/Release_Item elements.</summary>
				public int Count
				{
					get { return owner.CountElement(info); }
				}

				/// <summary>Removes all InventoryAdjustment-Release_ItemReference/Release_Item elements.</summary>
				public void Remove() 
				{
					owner.RemoveElement(info);
				}
				/// <summary>Removes the InventoryAdjustment-Release_ItemReference/Release_Item element a given index.</summary>
				public void RemoveAt(int index) 
				{ 
					owner.RemoveElementAt(info, index);
				}
				public System.Collections.IEnumerator GetEnumerator()
				{
					return new Release_Item.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}
				public Altova.Xml.Meta.Element Info
				{
					get { return new Altova.Xml.Meta.Element(info); }
				}
				
				private TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			}
				
			/// <summary>MemberElement_Log2 represents the zero-to-unbounded element InventoryAdjustment-Release_ItemReference/Log.</summary>
			public class MemberElement_Log2 : System.Collections.IEnumerable {
				public MemberElement_Log2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				/// <summary>Index operator which returns typed InventoryAdjustment.Log objects.</summary>
				public Log this[int i]
				{
					get { return At(i); }
				}
				/// <summary>Returns a typed InventoryAdjustment.Log object by index.</summary>
				public Log At(int index) 
				{ 
					return new Log(owner.GetElementAt(info, index)); 
				}
				
				/// <summary>Returns the first InventoryAdjustment.Log node.</summary>
				public Log First
				{
					get { return new Log(owner.GetElementFirst(info)); }
				}
				
				/// <summary>Returns the last InventoryAdjustment.Log node.</summary>
				public Log Last
				{
					get { return new Log(owner.GetElementLast(info)); }
				}
				
				/// <summary>Creates a new InventoryAdjustment.Log object.</summary>
				public Log Append () {
					return new Log(owner.CreateElement(info));
				}

				/// <summary>Returns true if there is at least one InventoryAdjustment-Release_ItemReference/Log element.</summary>
				public bool Exists
				{
					get { return Count > 0; }
				}

				/// <summary>Returns the count of all existing InventoryAdjustment-Release_ItemReference/Log elements.</summary>
				public int Count
				{
					get { return owner.CountElement(info); }
				}

				/// <summary>Removes all InventoryAdjustment-Release_ItemReference/Log elements.</summary>
				public void Remove() 
				{
					owner.RemoveElement(info);
				}
				/// <summary>Removes the InventoryAdjustment-Release_ItemReference/Log element a given index.</summary>
				public void RemoveAt(int index) 
				{ 
					owner.RemoveElementAt(info, index);
				}
				public System.Collections.IEnumerator GetEnumerator()
				{
					return new Log.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}
				public Altova.Xml.Meta.Element Info
				{
					get { return new Altova.Xml.Meta.Element(info); }
				}
				
				private TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
			}
				
		}
		#endregion

		#region Enunts
		/// <summary>XmlV2Class.InventoryAdjustment.RouteType is derived from XML Schema simple type InventoryAdjustment:RouteType</summary>
		public class RouteType : TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_RouteType]); }
			}
			
			#region Constructors and destructors
			
			public RouteType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			#endregion // Constructors and destructors

			private void instantiateMembers()
			{
			}
			
			#region Enum declaration

			public enum EnumValues 
			{
				
				eDTD = 0,
				eDTPO = 1,
				eDTPD = 2,
				ePTP = 3,
				ePOTD = 4,
				ePDTD = 5,
				Invalid = -1
			};

			#endregion
		}
		#endregion

	}
}
