/*
 * Wraps one XmlNode as a typed view with six attribute accessors and a repeated UOM child element,
 * all of which read and write that node directly. The constructor hands the node to the base type
 * and then builds each accessor. Each accessor gets this object as owner and a MemberInfo taken
 * from the shared binder, so all accessors share the owner's node. Attribute values are converted
 * on every read and written back on every set, and nothing is cached. UOM children and enumerated
 * nodes are returned as new wrapper objects each time.
 */
using System;
using System.Collections;
using System.Xml;

namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class Material_StructureActualDetail : Altova.Xml.TypeBase
	{
		/// <summary>
		/// The accessor fields are assigned by instantiateMembers during construction, and each
		/// holds a back reference to this object rather than a copy of any value.
		/// </summary>
		public Material_StructureActualDetail.MemberAttribute_PartNumber PartNumber;
		public Material_StructureActualDetail.MemberAttribute_RequiredQuantity RequiredQuantity;
		public Material_StructureActualDetail.MemberAttribute_Scrap Scrap;
		public Material_StructureActualDetail.MemberAttribute_DateStart DateStart;
		public Material_StructureActualDetail.MemberAttribute_DateEnd DateEnd;
		public Material_StructureActualDetail.MemberAttribute_Subassembly Subassembly;
		public Material_StructureActualDetail.MemberElement_UOM UOM;

		/// <summary>
		/// Builds a new ComplexType descriptor on every read from the binder's type table at this
		/// type's index, so schema metadata is available without an instance.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				  return new Altova.Xml.Meta.ComplexType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_Material_StructureActualDetail]);
			}
		}

		/// <summary>
		/// The base constructor runs first and stores the node, so instantiateMembers can pass this
		/// as owner and the accessors reach the node through owner.Node.
		/// </summary>
		public Material_StructureActualDetail(System.Xml.XmlNode init) : base(init)
		{
			 instantiateMembers();
		}

		/// <summary>
		/// Each line pairs an accessor class with the MemberInfo at its own index in
		/// binder.Members; a wrong index would make an accessor read or write a different attribute
		/// or element.
		/// </summary>
		private void instantiateMembers() {
			  PartNumber = new Material_StructureActualDetail.MemberAttribute_PartNumber(this, MaterialStructureActualGrouped_TypeInfo.binder.Members[MaterialStructureActualGrouped_TypeInfo._altova_mi_altova_Material_StructureActualDetail_altova_PartNumber]);
			  RequiredQuantity = new Material_StructureActualDetail.MemberAttribute_RequiredQuantity(this, MaterialStructureActualGrouped_TypeInfo.binder.Members[MaterialStructureActualGrouped_TypeInfo._altova_mi_altova_Material_StructureActualDetail_altova_RequiredQuantity]);
			  Scrap = new Material_StructureActualDetail.MemberAttribute_Scrap(this, MaterialStructureActualGrouped_TypeInfo.binder.Members[MaterialStructureActualGrouped_TypeInfo._altova_mi_altova_Material_StructureActualDetail_altova_Scrap]);
			  DateStart = new Material_StructureActualDetail.MemberAttribute_DateStart(this, MaterialStructureActualGrouped_TypeInfo.binder.Members[MaterialStructureActualGrouped_TypeInfo._altova_mi_altova_Material_StructureActualDetail_altova_DateStart]);
			  DateEnd = new Material_StructureActualDetail.MemberAttribute_DateEnd(this, MaterialStructureActualGrouped_TypeInfo.binder.Members[MaterialStructureActualGrouped_TypeInfo._altova_mi_altova_Material_StructureActualDetail_altova_DateEnd]);
			  Subassembly = new Material_StructureActualDetail.MemberAttribute_Subassembly(this, MaterialStructureActualGrouped_TypeInfo.binder.Members[MaterialStructureActualGrouped_TypeInfo._altova_mi_altova_Material_StructureActualDetail_altova_Subassembly]);
			  UOM = new Material_StructureActualDetail.MemberElement_UOM(this, MaterialStructureActualGrouped_TypeInfo.binder.Members[MaterialStructureActualGrouped_TypeInfo._altova_mi_altova_Material_StructureActualDetail_altova_UOM]);
		}

        /// <summary>
        /// Writes xsi:type in the XML Schema instance namespace with the unqualified name
        /// Material_StructureActualDetail, which names the node's schema type explicitly in the
        /// document.
        /// </summary>
        public void SetXsiType()
        {
            Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Material_StructureActualDetail", ""));
        }
		/// <summary>
		/// Adapts an enumerator over XML nodes so that each read of Current yields a fresh
		/// Material_StructureActualDetail, and two reads give two wrappers over the same node.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current {
				get {
					// The direct cast throws InvalidCastException if the inner enumerator yields a
					// non-null object that is not an XmlNode.
					return new Material_StructureActualDetail((XmlNode)InnerCurrent);
				}
			}
		}

		// Attribute PartNumber 
		public class MemberAttribute_PartNumber  {
			/// <summary>
			/// The accessor keeps the owner rather than a node, so every access uses whatever node
			/// the owner holds; info picks which attribute.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_PartNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				 this.owner = owner;
				 this.info = info;
			}

			// Read the value of the attribute as string
			public System.String Value {
				get {
					// Both the lookup by FindAttribute and the conversion by CastToString are
					// driven by the same MemberInfo, so the attribute and its conversion rule
					// cannot drift apart.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					// Writes through owner.Node keyed by info, so the change lands directly in the
					// XML tree and there is no separate save step.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Check if the attribute exists
			public bool Exists()
			{
				// Presence is tested through the owner's GetAttribute instead of Value, so
				// checking never runs the string conversion.
				return (owner.GetAttribute(info) != null);
			}

			// Removes the attribute. 
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					 // Returns a new Attribute descriptor around info on each read; it describes
					 // the schema member, not the current value.
					 return new Altova.Xml.Meta.Attribute(info);
				}
			}


		}


		// Attribute RequiredQuantity 
		public class MemberAttribute_RequiredQuantity  {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_RequiredQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				 this.owner = owner;
				 this.info = info;
			}

			// Read the value of the attribute as System.Decimal
			public System.Decimal Value {
				get {
					// RequiredQuantity is read as System.Decimal through CastToDecimal, and the
					// setter hands the decimal to the same SetValue keyed by info.
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Check if the attribute exists
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			// Removes the attribute. 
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


		// Attribute Scrap 
		public class MemberAttribute_Scrap  {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Scrap(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				 this.owner = owner;
				 this.info = info;
			}

			// Read the value of the attribute as System.Decimal
			public System.Decimal Value {
				get {
					// Scrap uses the same decimal read path as RequiredQuantity but its own
					// MemberInfo, so the two attributes are independent on the node.
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Check if the attribute exists
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			// Removes the attribute. 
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


		// Attribute DateStart 
		public class MemberAttribute_DateStart  {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_DateStart(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				 this.owner = owner;
				 this.info = info;
			}

			// Read the value of the attribute as Altova.Types.DateTime
			public Altova.Types.DateTime Value {
				get {
					// DateStart is converted by CastToDateTime into the library's
					// Altova.Types.DateTime, not System.DateTime, so callers work with that type.
					return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Check if the attribute exists
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			// Removes the attribute. 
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


		// Attribute DateEnd 
		public class MemberAttribute_DateEnd  {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_DateEnd(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				 this.owner = owner;
				 this.info = info;
			}

			// Read the value of the attribute as Altova.Types.DateTime
			public Altova.Types.DateTime Value {
				get {
					// DateEnd follows the same DateTime read and write path as DateStart, with its
					// own MemberInfo.
					return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Check if the attribute exists
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			// Removes the attribute. 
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


		// Attribute Subassembly 
		public class MemberAttribute_Subassembly  {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Subassembly(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				 this.owner = owner;
				 this.info = info;
			}

			// Read the value of the attribute as System.Boolean
			public System.Boolean Value {
				get {
					// Subassembly is read as a boolean through CastToBool, and the setter writes
					// the bool back through SetValue.
					return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Check if the attribute exists
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			// Removes the attribute. 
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


		// Element UOM 
		public class MemberElement_UOM : IEnumerable {
			/// <summary>
			/// Unlike the attribute accessors, this one fronts a sequence of UOM child elements.
			/// Every member goes through owner with info and returns new MeasureUnit wrappers, none
			/// of which are stored.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_UOM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				 this.owner = owner;
				 this.info = info;
			}

			// Indexer to access elements by index
			public MeasureUnit this[int i] { 
				 get {
					 return At(i);
				 }
			}

			// Accesses an element by its index
			public MeasureUnit At(int index) {
				// The index is passed straight to GetElementAt without a range check here, and the
				// resulting node is wrapped as a MeasureUnit.
				return new MeasureUnit(owner.GetElementAt(info, index));
			}

			// Accesses the first element
			public MeasureUnit First {
				 get {
					 return new MeasureUnit(owner.GetElementFirst(info));
				 }
			}

			// Accesses the last element
			public MeasureUnit Last {
				 get {
					 return new MeasureUnit(owner.GetElementLast(info));
				 }
			}

			// Creates and inserts a new element of MeasureUnit
			public MeasureUnit Append()
			{
				// Creates a new UOM element through owner.CreateElement and returns it wrapped, so
				// the caller fills its attributes through the returned MeasureUnit.
				return new MeasureUnit(owner.CreateElement(info));
			}

			// Checks if the element exists
			public bool Exists {
				 get {
					 // Exists is derived from Count, so it is true once at least one UOM child is
					 // present and false when there are none.
					 return Count > 0;
				 }
			}

			// Returns the number of elements
			public int Count {
				 get {
					 return owner.CountElement(info);
				 }
			}

			// Removes the element
			public void Remove() {
				// Remove without an index goes to owner.RemoveElement, while RemoveAt targets a
				// single position.
				owner.RemoveElement(info);
			}

			// Removes the element at the specified index
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// Walks the node list from GetElements and wraps each node through
				// MeasureUnit.Enumerator, so foreach yields MeasureUnit objects rather than
				// XmlNode.
				return new MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info {
				get {
					 return new Altova.Xml.Meta.Element(info);
				}
			}


		}



	}
}
