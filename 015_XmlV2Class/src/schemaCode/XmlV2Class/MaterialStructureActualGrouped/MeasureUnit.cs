/*
 * Wraps one XmlNode as a unit-of-measure view with four attribute accessors. The
 * Material_StructureActualDetail UOM element returns this type for each child. Each accessor is
 * built with this object as owner and a MemberInfo from the shared binder, and reads or writes the
 * node on every access. Type2 also offers EnumerationValue, which maps its text to and from
 * MeasureType.EnumValues through the member's facet list.
 */
using System;
using System.Collections;
using System.Xml;

namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class MeasureUnit : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Set by instantiateMembers during construction; each accessor keeps this object as owner.
		/// </summary>
		public MeasureUnit.MemberAttribute_Name Name;
		public MeasureUnit.MemberAttribute_ISOCode ISOCode;
		public MeasureUnit.MemberAttribute_Type2 Type2;
		public MeasureUnit.MemberAttribute_CustomCode CustomCode;

		/// <summary>
		/// A new ComplexType descriptor is built from the binder on each read.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				  return new Altova.Xml.Meta.ComplexType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_MeasureUnit]);
			}
		}

		/// <summary>
		/// The base constructor stores the node first, because instantiateMembers passes this as
		/// owner and the accessors use owner.Node.
		/// </summary>
		public MeasureUnit(System.Xml.XmlNode init) : base(init)
		{
			 instantiateMembers();
		}

		/// <summary>
		/// Each accessor gets the MemberInfo at its own binder index, and that index alone selects
		/// the attribute it reads.
		/// </summary>
		private void instantiateMembers() {
			  Name = new MeasureUnit.MemberAttribute_Name(this, MaterialStructureActualGrouped_TypeInfo.binder.Members[MaterialStructureActualGrouped_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
			  ISOCode = new MeasureUnit.MemberAttribute_ISOCode(this, MaterialStructureActualGrouped_TypeInfo.binder.Members[MaterialStructureActualGrouped_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
			  Type2 = new MeasureUnit.MemberAttribute_Type2(this, MaterialStructureActualGrouped_TypeInfo.binder.Members[MaterialStructureActualGrouped_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
			  CustomCode = new MeasureUnit.MemberAttribute_CustomCode(this, MaterialStructureActualGrouped_TypeInfo.binder.Members[MaterialStructureActualGrouped_TypeInfo._altova_mi_altova_MeasureUnit_altova_CustomCode]);
		}

        /// <summary>
        /// Writes xsi:type MeasureUnit in the XML Schema instance namespace onto this node.
        /// </summary>
        public void SetXsiType()
        {
            Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MeasureUnit", ""));
        }
		/// <summary>
		/// Turns each node from the inner enumerator into a new MeasureUnit; this is what
		/// MemberElement_UOM.GetEnumerator returns.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current {
				get {
					return new MeasureUnit((XmlNode)InnerCurrent);
				}
			}
		}

		// Attribute Name 
		public class MemberAttribute_Name  {
			/// <summary>
			/// The accessor keeps the owner rather than its node, so it always acts on the owner's
			/// current node.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				 this.owner = owner;
				 this.info = info;
			}

			// Read the value of the attribute as string
			public System.String Value {
				get {
					// Name is located and converted to a string with the same info.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Check if the attribute exists
			public bool Exists()
			{
				// Presence is checked without converting the value.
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


		// Attribute ISOCode 
		public class MemberAttribute_ISOCode  {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				 this.owner = owner;
				 this.info = info;
			}

			// Read the value of the attribute as string
			public System.String Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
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


		// Attribute Type2 
		public class MemberAttribute_Type2  {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				 this.owner = owner;
				 this.info = info;
			}

			// Read the value of the attribute as string
			public System.String Value {
				get {
					// Value exposes Type2 as raw text; EnumerationValue below offers the same
					// attribute as a MeasureType.EnumValues member.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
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


			/// <summary>
			/// Maps between the attribute's text and MeasureType.EnumValues by position in
			/// info.DataType.facets.
			/// </summary>
			public MeasureType.EnumValues EnumerationValue {
				get {
					// The text is matched by GetEnumerationIndex over facet positions 0 up to 10,
					// and the result is cast to MeasureType.EnumValues, whose ten named members
					// are 0 to 9.
					return (MeasureType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 10);
				}
				set {
					// Only 0 to 9 are written; the value selects facets[value], whose stringValue
					// is stored. For example, eVOLUME (2) writes facets[2].stringValue. Invalid
					// (-1), or any cast value outside the range, throws IndexOutOfRangeException
					// and leaves the node unchanged.
					if ((int) value >= 0 && (int) value < 10)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}


		}


		// Attribute CustomCode 
		public class MemberAttribute_CustomCode  {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CustomCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				 this.owner = owner;
				 this.info = info;
			}

			// Read the value of the attribute as System.Int32
			public System.Int32 Value {
				get {
					// CustomCode is read as System.Int32 through CastToInt, and the setter writes
					// the int back through SetValue.
					return Altova.Xml.XmlTreeOperations.CastToInt(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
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



	}
}
