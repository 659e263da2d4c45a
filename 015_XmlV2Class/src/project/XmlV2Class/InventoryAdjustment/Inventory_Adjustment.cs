/*
 * Wraps an XML element as an inventory adjustment record, with typed access to six attributes and
 * five repeatable child elements. The constructor passes the node to the base, then
 * instantiateMembers builds one accessor per member, each holding this wrapper and a member
 * descriptor picked by index from the shared binder table. Accessors cache no values: every read,
 * write, count or removal goes to owner.Node at call time, so edits made through one accessor show
 * up in all the others. Element accessors hand back new wrapper objects around child nodes, and
 * the nested Enumerator wraps this type the same way for a parent's foreach.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Types;
using Altova.Xml;
using Altova.TypeInfo;
using Altova.Xml.Meta;

namespace XmlV2Class.InventoryAdjustment
{
	public class Inventory_Adjustment : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Hides the base StaticInfo with a complex-type description; each call builds a new
		/// ComplexType around the binder entry chosen by this type's index constant, so two calls
		/// return distinct objects.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_Inventory_Adjustment]);
			}
		}
	
		/// <summary>
		/// Public and writable, but only instantiateMembers assigns it; putting another accessor
		/// here changes which descriptor the CompanyNumber attribute is read and written through.
		/// </summary>
		public MemberAttribute_CompanyNumber CompanyNumber;
		/// <summary>
		/// Attribute accessor that stores only the owner and a descriptor and resolves the
		/// attribute on owner.Node anew on every member call.
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info  = info;
			}
			/// <summary>
			/// The getter finds the attribute node through the descriptor and converts it to a
			/// string, and the setter writes back through SetValue, so both act on the current XML
			/// rather than a copy.
			/// </summary>
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
        				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			/// <summary>
			/// Presence is tested through the owner's GetAttribute, not by reading Value, so no
			/// string conversion takes place.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			/// <summary>
			/// Removal goes through the owner with the same descriptor that Exists uses for its
			/// check.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			/// <summary>
			/// Assigned only in the constructor; together they fix which node and which schema
			/// member this accessor works on.
			/// </summary>
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			/// <summary>
			/// Wraps the same descriptor in a new Attribute metadata object on each call.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		public MemberAttribute_AdjustmentType AdjustmentType;
		public class MemberAttribute_AdjustmentType
		{
			public MemberAttribute_AdjustmentType(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info  = info;
			}
			/// <summary>
			/// Same string conversion as CompanyNumber; only the descriptor passed in from
			/// instantiateMembers differs.
			/// </summary>
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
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
			
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// <summary>
		/// The name Class2 matches its descriptor index constant, which is how instantiateMembers
		/// pairs the two.
		/// </summary>
		public MemberAttribute_Class2 Class2;
		public class MemberAttribute_Class2
		{
			public MemberAttribute_Class2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info  = info;
			}
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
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
			
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		public MemberAttribute_Reference Reference;
		public class MemberAttribute_Reference
		{
			public MemberAttribute_Reference(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info  = info;
			}
			/// <summary>
			/// Reads and writes the attribute as a plain string, so any format rules come from the
			/// descriptor's conversion, not from this class.
			/// </summary>
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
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
			
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		public MemberAttribute_Explanation Explanation;
		public class MemberAttribute_Explanation
		{
			public MemberAttribute_Explanation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info  = info;
			}
			/// <summary>
			/// Shares the string path of the other text attributes; an absent attribute is handled
			/// entirely by FindAttribute and CastToString.
			/// </summary>
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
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
			
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// <summary>
		/// Inside this class the unqualified name DateTime now means this field, not
		/// System.DateTime, so the nested accessor must spell out Altova.Types.DateTime in full.
		/// </summary>
		public MemberAttribute_DateTime DateTime;
		public class MemberAttribute_DateTime
		{
			public MemberAttribute_DateTime(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info  = info;
			}
			/// <summary>
			/// Converts through CastToDateTime instead of CastToString, and the setter's
			/// Altova.Types.DateTime argument selects the matching SetValue overload at compile
			/// time.
			/// </summary>
			public Altova.Types.DateTime Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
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
			
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		public MemberElement_PartNumber PartNumber;
		/// <summary>
		/// Accessor for a repeatable child element that implements non-generic IEnumerable for
		/// foreach; each operation counts, fetches or edits children of owner.Node through the
		/// descriptor.
		/// </summary>
		public class MemberElement_PartNumber : IEnumerable
		{
			public MemberElement_PartNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info  = info;
			}
			/// <summary>
			/// Forwards to At, so the indexer and At share the same index rules.
			/// </summary>
			public PartNumberType this[int i] {
				get {
					return At(i);
				}
			}
			
			/// <summary>
			/// Returns a new PartNumberType wrapper on every call around the child the owner finds
			/// at that position.
			/// </summary>
			public PartNumberType At(int index)
			{
				return new PartNumberType(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// First and Last also build a fresh wrapper per access, around the node the owner
			/// returns for that end.
			/// </summary>
			public PartNumberType First {
				get {
        				return new PartNumberType(owner.GetElementFirst(info));
				}
			}
			public PartNumberType Last {
				get {
        				return new PartNumberType(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// Creates the child through the owner and returns it already wrapped, so the caller
			/// can fill it in at once.
			/// </summary>
			public PartNumberType Append()
			{
				return new PartNumberType(owner.CreateElement(info));
			}
			
			/// <summary>
			/// Exists recomputes Count, and Count asks the owner to count matching children each
			/// time, so both reflect edits made by any other path.
			/// </summary>
			public bool Exists				{ get { return Count > 0; } }
			public int  Count					{ get { return owner.CountElement(info);  } }
			public void Remove()							{ owner.RemoveElement(info);      }
			public void RemoveAt(int index)						{ owner.RemoveElementAt(info, index);      }

			/// <summary>
			/// Items come out as object because the interface is non-generic; a typed foreach
			/// variable casts each PartNumberType wrapper built by its Enumerator.
			/// </summary>
			public IEnumerator GetEnumerator()
			{
        				return new PartNumberType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Set once in the constructor and shared by every call on this collection.
			/// </summary>
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		public MemberElement_Quantity Quantity;
		public class MemberElement_Quantity : IEnumerable
		{
			public MemberElement_Quantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info  = info;
			}
			/// <summary>
			/// Quantity children are wrapped as xs.floatType, so the indexer, At, First, Last and
			/// Append all return that wrapper type.
			/// </summary>
			public XmlV2Class.InventoryAdjustment.xs.floatType this[int i] {
				get {
					return At(i);
				}
			}
			
			public XmlV2Class.InventoryAdjustment.xs.floatType At(int index)
			{
				return new XmlV2Class.InventoryAdjustment.xs.floatType(owner.GetElementAt(info, index));
			}
			public XmlV2Class.InventoryAdjustment.xs.floatType First {
				get {
        				return new XmlV2Class.InventoryAdjustment.xs.floatType(owner.GetElementFirst(info));
				}
			}
			public XmlV2Class.InventoryAdjustment.xs.floatType Last {
				get {
        				return new XmlV2Class.InventoryAdjustment.xs.floatType(owner.GetElementLast(info));
				}
			}
			public XmlV2Class.InventoryAdjustment.xs.floatType Append()
			{
				return new XmlV2Class.InventoryAdjustment.xs.floatType(owner.CreateElement(info));
			}
			
			public bool Exists				{ get { return Count > 0; } }
			public int  Count					{ get { return owner.CountElement(info);  } }
			public void Remove()							{ owner.RemoveElement(info);      }
			public void RemoveAt(int index)						{ owner.RemoveElementAt(info, index);      }

			public IEnumerator GetEnumerator()
			{
        				// Each node from GetElements is wrapped by xs.floatType's own Enumerator,
        				// which yields floatType objects.
        				return new XmlV2Class.InventoryAdjustment.xs.floatType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		public MemberElement_PUM PUM;
		/// <summary>
		/// Yields MeasureUnit wrappers; AUM uses the same wrapper type but a different descriptor,
		/// so the two address different child elements.
		/// </summary>
		public class MemberElement_PUM : IEnumerable
		{
			public MemberElement_PUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info  = info;
			}
			public MeasureUnit this[int i] {
				get {
					return At(i);
				}
			}
			
			public MeasureUnit At(int index)
			{
				return new MeasureUnit(owner.GetElementAt(info, index));
			}
			public MeasureUnit First {
				get {
        				return new MeasureUnit(owner.GetElementFirst(info));
				}
			}
			public MeasureUnit Last {
				get {
        				return new MeasureUnit(owner.GetElementLast(info));
				}
			}
			public MeasureUnit Append()
			{
				return new MeasureUnit(owner.CreateElement(info));
			}
			
			public bool Exists				{ get { return Count > 0; } }
			public int  Count					{ get { return owner.CountElement(info);  } }
			public void Remove()							{ owner.RemoveElement(info);      }
			public void RemoveAt(int index)						{ owner.RemoveElementAt(info, index);      }

			public IEnumerator GetEnumerator()
			{
        				return new MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		public MemberElement_AUM AUM;
		/// <summary>
		/// Same shape as PUM, but bound in instantiateMembers to the AUM descriptor, so its Count
		/// and Remove touch only AUM children.
		/// </summary>
		public class MemberElement_AUM : IEnumerable
		{
			public MemberElement_AUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info  = info;
			}
			public MeasureUnit this[int i] {
				get {
					return At(i);
				}
			}
			
			public MeasureUnit At(int index)
			{
				return new MeasureUnit(owner.GetElementAt(info, index));
			}
			public MeasureUnit First {
				get {
        				return new MeasureUnit(owner.GetElementFirst(info));
				}
			}
			public MeasureUnit Last {
				get {
        				return new MeasureUnit(owner.GetElementLast(info));
				}
			}
			public MeasureUnit Append()
			{
				return new MeasureUnit(owner.CreateElement(info));
			}
			
			public bool Exists				{ get { return Count > 0; } }
			public int  Count					{ get { return owner.CountElement(info);  } }
			public void Remove()							{ owner.RemoveElement(info);      }
			public void RemoveAt(int index)						{ owner.RemoveElementAt(info, index);      }

			public IEnumerator GetEnumerator()
			{
        				return new MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		public MemberElement_Conversion Conversion;
		/// <summary>
		/// Each Conversion child is wrapped as PartConversion, including the objects yielded by
		/// foreach.
		/// </summary>
		public class MemberElement_Conversion : IEnumerable
		{
			public MemberElement_Conversion(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info  = info;
			}
			public PartConversion this[int i] {
				get {
					return At(i);
				}
			}
			
			public PartConversion At(int index)
			{
				return new PartConversion(owner.GetElementAt(info, index));
			}
			public PartConversion First {
				get {
        				return new PartConversion(owner.GetElementFirst(info));
				}
			}
			public PartConversion Last {
				get {
        				return new PartConversion(owner.GetElementLast(info));
				}
			}
			public PartConversion Append()
			{
				return new PartConversion(owner.CreateElement(info));
			}
			
			/// <summary>
			/// Exists is a Count call, so on a node with no Conversion children it returns false.
			/// </summary>
			public bool Exists				{ get { return Count > 0; } }
			public int  Count					{ get { return owner.CountElement(info);  } }
			public void Remove()							{ owner.RemoveElement(info);      }
			public void RemoveAt(int index)						{ owner.RemoveElementAt(info, index);      }

			public IEnumerator GetEnumerator()
			{
        				return new PartConversion.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		
		/// <summary>
		/// The base receives the node first; instantiateMembers then runs before any accessor field
		/// is read, since every field stays null until it has run.
		/// </summary>
		public Inventory_Adjustment(System.Xml.XmlNode node) : base(node) { instantiateMembers(); }
		
		/// <summary>
		/// Each accessor gets this wrapper and the binder entry at its own index constant; pairing
		/// an accessor with the wrong constant would make it read and write another member.
		/// </summary>
		private void instantiateMembers()
		{
			CompanyNumber = new MemberAttribute_CompanyNumber(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_Inventory_Adjustment_altova_CompanyNumber]);
			AdjustmentType = new MemberAttribute_AdjustmentType(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_Inventory_Adjustment_altova_AdjustmentType]);
			Class2 = new MemberAttribute_Class2(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_Inventory_Adjustment_altova_Class2]);
			Reference = new MemberAttribute_Reference(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_Inventory_Adjustment_altova_Reference]);
			Explanation = new MemberAttribute_Explanation(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_Inventory_Adjustment_altova_Explanation]);
			DateTime = new MemberAttribute_DateTime(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_Inventory_Adjustment_altova_DateTime]);
		
			// Element accessors come after the six attribute accessors; the order does not matter
			// because each one only stores its owner and descriptor.
			PartNumber = new MemberElement_PartNumber(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_Inventory_Adjustment_altova_PartNumber]);
			Quantity = new MemberElement_Quantity(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_Inventory_Adjustment_altova_Quantity]);
			PUM = new MemberElement_PUM(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_Inventory_Adjustment_altova_PUM]);
			AUM = new MemberElement_AUM(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_Inventory_Adjustment_altova_AUM]);
			Conversion = new MemberElement_Conversion(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_Inventory_Adjustment_altova_Conversion]);
		}
		
		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace whose value is the
		/// name Inventory_Adjustment with an empty namespace URI, marking the node's type
		/// explicitly.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Inventory_Adjustment", ""));
		}
		
		
		/// <summary>
		/// Lets a parent's element collection iterate Inventory_Adjustment children as typed
		/// wrappers.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Each access casts the inner item to XmlNode and builds a new wrapper; an item
				// that is not an XmlNode throws InvalidCastException.
				get { return new Inventory_Adjustment((XmlNode)InnerCurrent); }
			}
		}
		
	}
}
