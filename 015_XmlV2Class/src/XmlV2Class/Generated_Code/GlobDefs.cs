/*
 * Typed wrappers over System.Xml nodes of a bill-of-materials document. Each class passes the
 * XmlNode it is given to Altova.Xml.TypeBase and then, in InstantiateMembers, builds one helper
 * object for each attribute or child element. Each helper gets the wrapper as owner and a
 * MemberInfo looked up by index in BillOfMaterials_TypeInfo.binder. Attribute helpers hold no
 * value of their own: every get or set goes through Altova.Xml.XmlTreeOperations against the
 * owner's current Node, converting to int, string, decimal or Altova.Types.DateTime. Child-element
 * helpers count, fetch, append and remove children through the owner and wrap each node in the
 * child's class; their GetEnumerator hands nodes to that class's nested Enumerator, which wraps
 * each node as it is read.
 */
namespace XmlV2Class.BillOfMaterials
{
	/// <summary>
	/// Wraps one node with thirteen attribute helpers and two child-element helpers; all fifteen
	/// fields are null until InstantiateMembers runs from the constructor.
	/// </summary>
	public class MaterialStructureType : Altova.Xml.TypeBase
	{
		
		#region Attributes
		/// <summary>
		/// A public, non-readonly field: InstantiateMembers assigns it once, but callers can
		/// replace it, and every helper field below follows the same pattern.
		/// </summary>
		public MaterialStructureType.MemberAttribute_WasteQty WasteQty;
		#region Inner helper class for attributes
		/// <summary>
		/// Pairs the owning wrapper with one attribute's MemberInfo and caches nothing, so each
		/// read reflects the owner's node at the moment of the call.
		/// </summary>
		public class MemberAttribute_WasteQty
		{
			/// <summary>
			/// The owner supplies both the node that is read and the attribute operations used by
			/// Exists and Remove.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// Selects which attribute every member of this helper works on; Value, Exists, Remove
			/// and Info all pass this same object.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_WasteQty(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Converts through CastToInt on every get; what comes back for an absent or
			/// non-integer attribute is decided by CastToInt, so check Exists first when absence
			/// matters.
			/// </summary>
			public int Value
			{
        get
            {
            	// FindAttribute locates the attribute on the owner's current node, and its result
            	// goes straight into the cast together with the same member info.
            	return Altova.Xml.XmlTreeOperations.CastToInt(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
            }
        set
        	{
						// Writes the int onto the owner's node through the member info; whether a
						// missing attribute is created is up to SetValue.
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Tests presence through owner.GetAttribute instead of FindAttribute, so no conversion
			/// is attempted; use it before reading Value.
			/// </summary>
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}

			/// <summary>
			/// Delegates to the owner with the same member info that Value and Exists use, so all
			/// three always address one attribute.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Builds a new Meta.Attribute on each get, so two reads return distinct objects over
			/// the same member info.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		#endregion


		/// <summary>
		/// Same shape as the WasteQty helper, but the value is text.
		/// </summary>
		public MaterialStructureType.MemberAttribute_IdCompany IdCompany;
		#region Inner helper class for attributes
		public class MemberAttribute_IdCompany
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_IdCompany(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
        get
            {
            	// CastToString returns the text without numeric conversion, so formatting checks
            	// are left to the caller.
            	return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
            }
        set
        	{
						// Any string is accepted here; the value is handed to SetValue as given.
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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
		
		#endregion


		/// <summary>
		/// String helper built against the MaterialStructureType IdPart member, not the
		/// MaterialSubstituteType one, even though both classes have a helper of that name.
		/// </summary>
		public MaterialStructureType.MemberAttribute_IdPart IdPart;
		#region Inner helper class for attributes
		public class MemberAttribute_IdPart
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_IdPart(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
        get
            {
            	// Read on every access; two reads can differ if the node changed in between.
            	return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
            }
        set
        	{
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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
		
		#endregion


		/// <summary>
		/// String helper with the same read, write, test and remove steps as IdCompany.
		/// </summary>
		public MaterialStructureType.MemberAttribute_IdProduct IdProduct;
		#region Inner helper class for attributes
		public class MemberAttribute_IdProduct
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_IdProduct(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
				return !(owner.GetAttribute(info) == null);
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
		
		#endregion


		/// <summary>
		/// Decimal helper: decimal keeps base-10 digits exactly, so a quantity such as 0.1 is held
		/// without binary rounding on the C# side.
		/// </summary>
		public MaterialStructureType.MemberAttribute_RequiredQty RequiredQty;
		#region Inner helper class for attributes
		public class MemberAttribute_RequiredQty
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_RequiredQty(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
        get
            {
            	// CastToDecimal decides how an absent or non-numeric attribute is treated; Exists
            	// tells the two cases apart beforehand.
            	return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
            }
        set
        	{
						// Calls the SetValue overload for decimal, chosen at compile time from the
						// property's type.
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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
		
		#endregion


		/// <summary>
		/// Typed as Altova.Types.DateTime rather than System.DateTime, so callers convert when they
		/// need the framework type.
		/// </summary>
		public MaterialStructureType.MemberAttribute_Start_Date Start_Date;
		#region Inner helper class for attributes
		public class MemberAttribute_Start_Date
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Start_Date(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Altova.Types.DateTime Value
			{
        get
            {
            	// CastToDateTime turns the attribute text into the Altova date type on each read.
            	return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
            }
        set
        	{
						// Calls the SetValue overload for Altova.Types.DateTime; the text written
						// to the node is produced by that call.
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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
		
		#endregion


		/// <summary>
		/// Decimal helper like RequiredQty, bound to its own member info.
		/// </summary>
		public MaterialStructureType.MemberAttribute_ScrapQty ScrapQty;
		#region Inner helper class for attributes
		public class MemberAttribute_ScrapQty
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_ScrapQty(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
        get
            {
            	// A fresh conversion on every get, so repeated reads in a loop each go back to the
            	// node.
            	return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
            }
        set
        	{
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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
		
		#endregion


		/// <summary>
		/// String helper; the value is returned as text with no conversion.
		/// </summary>
		public MaterialStructureType.MemberAttribute_MaterialType MaterialType;
		#region Inner helper class for attributes
		public class MemberAttribute_MaterialType
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_MaterialType(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
				return !(owner.GetAttribute(info) == null);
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
		
		#endregion


		/// <summary>
		/// String helper for the Item attribute.
		/// </summary>
		public MaterialStructureType.MemberAttribute_Item Item;
		#region Inner helper class for attributes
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
            	return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
            }
        set
        	{
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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
		
		#endregion


		/// <summary>
		/// Read and written as plain text; no conversion to bool or number is applied.
		/// </summary>
		public MaterialStructureType.MemberAttribute_DeleteIndicator DeleteIndicator;
		#region Inner helper class for attributes
		public class MemberAttribute_DeleteIndicator
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_DeleteIndicator(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
				return !(owner.GetAttribute(info) == null);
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
		
		#endregion


		/// <summary>
		/// String helper; it reads only this attribute, with no lookup elsewhere in the document.
		/// </summary>
		public MaterialStructureType.MemberAttribute_InheritedItem InheritedItem;
		#region Inner helper class for attributes
		public class MemberAttribute_InheritedItem
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_InheritedItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
				return !(owner.GetAttribute(info) == null);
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
		
		#endregion


		/// <summary>
		/// Decimal helper like RequiredQty and ScrapQty.
		/// </summary>
		public MaterialStructureType.MemberAttribute_BaseQty BaseQty;
		#region Inner helper class for attributes
		public class MemberAttribute_BaseQty
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_BaseQty(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
        get
            {
            	return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
            }
        set
        	{
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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
		
		#endregion


		/// <summary>
		/// String helper, the last attribute helper assigned in InstantiateMembers.
		/// </summary>
		public MaterialStructureType.MemberAttribute_ItemDisplay ItemDisplay;
		#region Inner helper class for attributes
		public class MemberAttribute_ItemDisplay
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_ItemDisplay(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
				return !(owner.GetAttribute(info) == null);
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
		
		#endregion


		#endregion //Attributes

		#region Child Elements
		/// <summary>
		/// List-style access to the MaterialSubstitute children; like the attribute fields, it is a
		/// public field assigned in InstantiateMembers.
		/// </summary>
		public MaterialStructureType.MemberElement_MaterialSubstitute MaterialSubstitute;
		
		#region Inner helper class for Child Elements
		/// <summary>
		/// Every member goes back to the owner with the same info, so Count, indexes and
		/// enumeration reflect the tree at the time of the call rather than a snapshot.
		/// </summary>
		public class MemberElement_MaterialSubstitute : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_MaterialSubstitute(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Same as At; the index is passed on unchecked, so out-of-range handling belongs to
			/// GetElementAt.
			/// </summary>
			public XmlV2Class.BillOfMaterials.MaterialSubstituteType this[int i]
			{
				get
				{
					return this.At(i);
				}
			}

			/// <summary>
			/// Each call wraps the node in a new MaterialSubstituteType, which runs that type's
			/// InstantiateMembers, so calling At in a loop builds a fresh set of helper objects
			/// every time.
			/// </summary>
			public XmlV2Class.BillOfMaterials.MaterialSubstituteType At(int index)
			{
				return new XmlV2Class.BillOfMaterials.MaterialSubstituteType(owner.GetElementAt(info, index));
			}

			
			/// <summary>
			/// Builds a new Meta.Element over the member info on each get.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			/// <summary>
			/// Wraps whatever GetElementFirst returns; this helper does not check for zero
			/// children, so test Exists first.
			/// </summary>
			public XmlV2Class.BillOfMaterials.MaterialSubstituteType First
			{
				get
				{
					return new XmlV2Class.BillOfMaterials.MaterialSubstituteType(owner.GetElementFirst(info));
				}
			}

			/// <summary>
			/// Like First, but from GetElementLast; with one child, First and Last wrap the same
			/// node.
			/// </summary>
			public XmlV2Class.BillOfMaterials.MaterialSubstituteType Last
			{
				get
				{
					return new XmlV2Class.BillOfMaterials.MaterialSubstituteType(owner.GetElementLast(info));
				}
			}


			/// <summary>
			/// Creates a new child element through the owner and returns it wrapped, so its
			/// attributes can be set at once through the returned object's helpers.
			/// </summary>
			public XmlV2Class.BillOfMaterials.MaterialSubstituteType Append()
			{
				return new XmlV2Class.BillOfMaterials.MaterialSubstituteType(owner.CreateElement(info));
			}

			/// <summary>
			/// Derived from Count: with no matching children Count is 0 and Exists is false; with
			/// two, Count is 2 and Exists is true. Each read counts again.
			/// </summary>
			public bool Exists
			{
				get
				{
					return this.Count > 0;
				}
			}

			/// <summary>
			/// Asks the owner on every get; store the result in a local when it is used as a loop
			/// bound while the tree is not being changed.
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			/// <summary>
			/// Takes no index, unlike RemoveAt; which children it removes is decided by
			/// owner.RemoveElement.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <summary>
			/// The index goes straight to RemoveElementAt; removing while walking forward by index
			/// shifts later children, so walking from the end keeps the indexes valid.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Non-generic, so foreach yields object; MaterialSubstituteType.Enumerator turns each
			/// XmlNode from GetElements into a MaterialSubstituteType, and a foreach with that
			/// variable type casts each item.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.BillOfMaterials.MaterialSubstituteType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

		}
		#endregion
		
		
		/// <summary>
		/// Same list access as MaterialSubstitute, with each child wrapped in Log rather than
		/// LogType.
		/// </summary>
		public MaterialStructureType.MemberElement_Log2 Log2;
		
		#region Inner helper class for Child Elements
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public XmlV2Class.BillOfMaterials.Log this[int i]
			{
				get
				{
					return this.At(i);
				}
			}

			public XmlV2Class.BillOfMaterials.Log At(int index)
			{
				// Wraps the node in a new Log object on each call, as At does for
				// MaterialSubstitute.
				return new XmlV2Class.BillOfMaterials.Log(owner.GetElementAt(info, index));
			}

			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			public XmlV2Class.BillOfMaterials.Log First
			{
				get
				{
					return new XmlV2Class.BillOfMaterials.Log(owner.GetElementFirst(info));
				}
			}

			public XmlV2Class.BillOfMaterials.Log Last
			{
				get
				{
					return new XmlV2Class.BillOfMaterials.Log(owner.GetElementLast(info));
				}
			}


			public XmlV2Class.BillOfMaterials.Log Append()
			{
				// Returns the new child already wrapped, ready for its own members to be filled.
				return new XmlV2Class.BillOfMaterials.Log(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					return this.Count > 0;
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
				// Log.Enumerator does the per-item wrapping, so items come out as Log objects.
				return new XmlV2Class.BillOfMaterials.Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

		}
		#endregion
		
		#endregion //Child Elements

		/// <summary>
		/// Turns an enumerator over XmlNode items into one that yields MaterialStructureType
		/// wrappers; moving and resetting stay with EnumeratorBase.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			public override object Current
			{
				get
				{
					// The cast throws InvalidCastException if the inner item is not an XmlNode,
					// and each read of Current builds a new wrapper with its own helpers.
					return new XmlV2Class.BillOfMaterials.MaterialStructureType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		/// <summary>
		/// static new hides the TypeBase member of the same name; it is reached through the class,
		/// not an instance, and builds a new ComplexType from binder.Types on each read.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_MaterialStructureType]);
			}
		}
		
		
		/// <summary>
		/// The base constructor runs before InstantiateMembers, so the helper fields are still null
		/// during it; InstantiateMembers itself only builds helpers and does not touch the node.
		/// </summary>
		public MaterialStructureType(System.Xml.XmlNode init) : base(init)
		{ 
			InstantiateMembers();
		}
		
		/// <summary>
		/// Each helper gets this instance as owner and the binder entry for its member; a
		/// mismatched index constant would make a helper read or write a different member.
		/// </summary>
		private void InstantiateMembers()
		{
						WasteQty = new MaterialStructureType.MemberAttribute_WasteQty(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_MaterialStructureType_altova_WasteQty]);
			IdCompany = new MaterialStructureType.MemberAttribute_IdCompany(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_MaterialStructureType_altova_IdCompany]);
			IdPart = new MaterialStructureType.MemberAttribute_IdPart(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_MaterialStructureType_altova_IdPart]);
			IdProduct = new MaterialStructureType.MemberAttribute_IdProduct(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_MaterialStructureType_altova_IdProduct]);
			RequiredQty = new MaterialStructureType.MemberAttribute_RequiredQty(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_MaterialStructureType_altova_RequiredQty]);
			Start_Date = new MaterialStructureType.MemberAttribute_Start_Date(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_MaterialStructureType_altova_Start_Date]);
			ScrapQty = new MaterialStructureType.MemberAttribute_ScrapQty(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_MaterialStructureType_altova_ScrapQty]);
			MaterialType = new MaterialStructureType.MemberAttribute_MaterialType(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_MaterialStructureType_altova_MaterialType]);
			Item = new MaterialStructureType.MemberAttribute_Item(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_MaterialStructureType_altova_Item]);
			DeleteIndicator = new MaterialStructureType.MemberAttribute_DeleteIndicator(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_MaterialStructureType_altova_DeleteIndicator]);
			InheritedItem = new MaterialStructureType.MemberAttribute_InheritedItem(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_MaterialStructureType_altova_InheritedItem]);
			BaseQty = new MaterialStructureType.MemberAttribute_BaseQty(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_MaterialStructureType_altova_BaseQty]);
			ItemDisplay = new MaterialStructureType.MemberAttribute_ItemDisplay(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_MaterialStructureType_altova_ItemDisplay]);
			MaterialSubstitute = new MaterialStructureType.MemberElement_MaterialSubstitute(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_MaterialStructureType_altova_MaterialSubstitute]);
			Log2 = new MaterialStructureType.MemberElement_Log2(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_MaterialStructureType_altova_Log2]);
		}
	} // end class "MaterialStructureType"
} // end namespace "XmlV2Class.BillOfMaterials"

namespace XmlV2Class.BillOfMaterials
{
	/// <summary>
	/// Wraps one node with three attribute helpers and one child-element list; RequiredQty and
	/// ScrapQty here are strings, not decimals as on MaterialStructureType.
	/// </summary>
	public class MaterialSubstituteType : Altova.Xml.TypeBase
	{
		
		#region Attributes
		public MaterialSubstituteType.MemberAttribute_IdPart IdPart;
		#region Inner helper class for attributes
		/// <summary>
		/// String helper bound to this class's IdPart member info, separate from
		/// MaterialStructureType's helper of the same name.
		/// </summary>
		public class MemberAttribute_IdPart
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_IdPart(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
				return !(owner.GetAttribute(info) == null);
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
		
		#endregion


		/// <summary>
		/// Text helper: unlike MaterialStructureType.RequiredQty, no decimal conversion is done, so
		/// callers parse the number themselves.
		/// </summary>
		public MaterialSubstituteType.MemberAttribute_RequiredQty RequiredQty;
		#region Inner helper class for attributes
		public class MemberAttribute_RequiredQty
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_RequiredQty(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
        get
            {
            	// CastToString returns the stored text as is, so a value such as "1.50" keeps its
            	// trailing zero.
            	return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
            }
        set
        	{
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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
		
		#endregion


		/// <summary>
		/// Also text rather than decimal, read and written like RequiredQty above.
		/// </summary>
		public MaterialSubstituteType.MemberAttribute_ScrapQty ScrapQty;
		#region Inner helper class for attributes
		public class MemberAttribute_ScrapQty
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_ScrapQty(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
				return !(owner.GetAttribute(info) == null);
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
		
		#endregion


		#endregion //Attributes

		#region Child Elements
		/// <summary>
		/// List access to Log2 children, each wrapped in LogType.
		/// </summary>
		public MaterialSubstituteType.MemberElement_Log2 Log2;
		
		#region Inner helper class for Child Elements
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public XmlV2Class.BillOfMaterials.LogType this[int i]
			{
				get
				{
					return this.At(i);
				}
			}

			public XmlV2Class.BillOfMaterials.LogType At(int index)
			{
				// A new LogType, and with it a new LogText helper, is built on every call.
				return new XmlV2Class.BillOfMaterials.LogType(owner.GetElementAt(info, index));
			}

			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			public XmlV2Class.BillOfMaterials.LogType First
			{
				get
				{
					return new XmlV2Class.BillOfMaterials.LogType(owner.GetElementFirst(info));
				}
			}

			public XmlV2Class.BillOfMaterials.LogType Last
			{
				get
				{
					return new XmlV2Class.BillOfMaterials.LogType(owner.GetElementLast(info));
				}
			}


			/// <summary>
			/// Appends through the owner and returns the new child as a LogType, so LogText entries
			/// can be added to it at once.
			/// </summary>
			public XmlV2Class.BillOfMaterials.LogType Append()
			{
				return new XmlV2Class.BillOfMaterials.LogType(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					// True once at least one Log2 child exists; zero children gives false.
					return this.Count > 0;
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
				// LogType.Enumerator wraps each XmlNode from GetElements as a LogType while
				// iterating.
				return new XmlV2Class.BillOfMaterials.LogType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

		}
		#endregion
		
		#endregion //Child Elements

		/// <summary>
		/// Yields MaterialSubstituteType wrappers over the inner XmlNode items, one new wrapper per
		/// read of Current.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			public override object Current
			{
				get
				{
					return new XmlV2Class.BillOfMaterials.MaterialSubstituteType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Hides the base StaticInfo; returns a new ComplexType built from this class's
		/// binder.Types entry each time.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_MaterialSubstituteType]);
			}
		}
		
		
		/// <summary>
		/// InstantiateMembers runs after the base constructor, so the four helper fields are set
		/// before the constructor returns.
		/// </summary>
		public MaterialSubstituteType(System.Xml.XmlNode init) : base(init)
		{ 
			InstantiateMembers();
		}
		
		/// <summary>
		/// Binds each helper to this class's own member entries, not those of
		/// MaterialStructureType.
		/// </summary>
		private void InstantiateMembers()
		{
						IdPart = new MaterialSubstituteType.MemberAttribute_IdPart(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_MaterialSubstituteType_altova_IdPart]);
			RequiredQty = new MaterialSubstituteType.MemberAttribute_RequiredQty(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_MaterialSubstituteType_altova_RequiredQty]);
			ScrapQty = new MaterialSubstituteType.MemberAttribute_ScrapQty(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_MaterialSubstituteType_altova_ScrapQty]);
			Log2 = new MaterialSubstituteType.MemberElement_Log2(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_MaterialSubstituteType_altova_Log2]);
		}
	} // end class "MaterialSubstituteType"
} // end namespace "XmlV2Class.BillOfMaterials"

namespace XmlV2Class.BillOfMaterials
{
	/// <summary>
	/// Wraps one node that has no attribute helpers, only a LogText child list.
	/// </summary>
	public class LogType : Altova.Xml.TypeBase
	{
		#region Child Elements
		public LogType.MemberElement_LogText LogText;
		
		#region Inner helper class for Child Elements
		/// <summary>
		/// List access to LogText children, each wrapped in LogTextType.
		/// </summary>
		public class MemberElement_LogText : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_LogText(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public XmlV2Class.BillOfMaterials.LogTextType this[int i]
			{
				get
				{
					return this.At(i);
				}
			}

			public XmlV2Class.BillOfMaterials.LogTextType At(int index)
			{
				// Wraps the indexed child; its text is then read through LogTextType.Value.
				return new XmlV2Class.BillOfMaterials.LogTextType(owner.GetElementAt(info, index));
			}

			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			public XmlV2Class.BillOfMaterials.LogTextType First
			{
				get
				{
					return new XmlV2Class.BillOfMaterials.LogTextType(owner.GetElementFirst(info));
				}
			}

			public XmlV2Class.BillOfMaterials.LogTextType Last
			{
				get
				{
					return new XmlV2Class.BillOfMaterials.LogTextType(owner.GetElementLast(info));
				}
			}


			public XmlV2Class.BillOfMaterials.LogTextType Append()
			{
				// Creates an empty LogText child through the owner; set its Value on the returned
				// wrapper.
				return new XmlV2Class.BillOfMaterials.LogTextType(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					// Counts again on each read; false when no LogText child is present.
					return this.Count > 0;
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
				// The index is passed to the owner unchecked.
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// LogTextType.Enumerator yields each child as a LogTextType.
				return new XmlV2Class.BillOfMaterials.LogTextType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

		}
		#endregion
		
		#endregion //Child Elements

		/// <summary>
		/// Yields a new LogType wrapper for each XmlNode item read from the inner enumerator.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			public override object Current
			{
				get
				{
					return new XmlV2Class.BillOfMaterials.LogType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Looks up this class's entry in binder.Types by index on every read.
				return new Altova.Xml.Meta.ComplexType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_LogType]);
			}
		}
		
		
		public LogType(System.Xml.XmlNode init) : base(init)
		{ 
			InstantiateMembers();
		}
		
		/// <summary>
		/// The only helper for this class; it is null until this method runs from the constructor.
		/// </summary>
		private void InstantiateMembers()
		{
						LogText = new LogType.MemberElement_LogText(this, BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_LogType_altova_LogText]);
		}
	} // end class "LogType"
} // end namespace "XmlV2Class.BillOfMaterials"

namespace XmlV2Class.BillOfMaterials
{
	/// <summary>
	/// Wraps a node whose content is read and written through Value; it has no attribute or
	/// child-element helpers.
	/// </summary>
	public class LogTextType : Altova.Xml.TypeBase
	{
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			public override object Current
			{
				get
				{
					// The cast throws InvalidCastException for a non-XmlNode item; otherwise each
					// read builds a new wrapper.
					return new XmlV2Class.BillOfMaterials.LogTextType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_LogTextType]);
			}
		}

		/// <summary>
		/// Works on the node itself through the unnamed member info rather than on an attribute or
		/// child, and looks that info up again on every get and set.
		/// </summary>
		public string Value
		{
		  get
      {
      	Altova.TypeInfo.MemberInfo mi = BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
      	// CastToString receives this.Node directly, with no FindAttribute step, so the node's own
      	// content is what gets converted.
      	return Altova.Xml.XmlTreeOperations.CastToString(this.Node, mi);
      }
			set
			{
				Altova.TypeInfo.MemberInfo mi = BillOfMaterials_TypeInfo.binder.Members[BillOfMaterials_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				// SetValue writes onto this node through the same unnamed member info used by the
				// getter.
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		
		public LogTextType(System.Xml.XmlNode init) : base(init)
		{ 
			// Called for uniform construction; the method body has nothing to set up.
			InstantiateMembers();
		}
		
		private void InstantiateMembers()
		{
				}
	} // end class "LogTextType"
} // end namespace "XmlV2Class.BillOfMaterials"

namespace XmlV2Class.BillOfMaterials
{
	/// <summary>
	/// Simple-type wrapper: StaticInfo gives a SimpleType instead of a ComplexType, and the class
	/// has no Value property or Enumerator.
	/// </summary>
	public class LogTextType2 : Altova.Xml.TypeBase
	{
		
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Builds a new SimpleType from the binder.Types entry for this class on each read.
				return new Altova.Xml.Meta.SimpleType(BillOfMaterials_TypeInfo.binder.Types[BillOfMaterials_TypeInfo._altova_ti_altova_LogTextType2]);
			}
		}
		
		public LogTextType2(System.Xml.XmlNode init) : base(init)
		{ 
			// The base constructor receives the node; InstantiateMembers then does nothing, as
			// this class has no helper fields.
			InstantiateMembers();
		}
		
		private void InstantiateMembers()
		{
				}
	} // end class "LogTextType2"
} // end namespace "XmlV2Class.BillOfMaterials"
