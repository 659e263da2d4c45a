/*
 * Wraps an XML element as a MeasureUnit and exposes its four attributes through nested accessor
 * objects that read and write the wrapped node directly. instantiateMembers builds each accessor
 * once per wrapper from member metadata in InventoryAdjustment_TypeInfo.binder, and the accessor
 * keeps a reference to the owning wrapper and its MemberInfo. Values are never cached, so every
 * Value read looks the attribute up again on owner.Node. The Type2 accessor also maps between the
 * attribute text and MeasureType.EnumValues through the data type's facet list, and Enumerator
 * turns a sequence of XML nodes into fresh MeasureUnit wrappers.
 */
using System;
using System.Collections;

namespace XmlV2Class.InventoryAdjustment
{
	public class MeasureUnit : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Hides the base StaticInfo; each get builds a new ComplexType over the binder's
		/// MeasureUnit type entry, so two reads return distinct objects.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_MeasureUnit]);
			}
		}
		
		/// <summary>
		/// The accessor fields stay null until instantiateMembers runs, which the constructor
		/// always does.
		/// </summary>
		public MemberAttribute_Name Name;
		public MemberAttribute_ISOCode ISOCode;
		public MemberAttribute_Type2 Type2;
		public MemberAttribute_CustomCode CustomCode;
		
		/// <summary>
		/// The base constructor stores the node first, then the accessors are created; they reach
		/// the node only through owner.Node when used.
		/// </summary>
		public MeasureUnit(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
			Name = new MemberAttribute_Name(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
			ISOCode = new MemberAttribute_ISOCode(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
			Type2 = new MemberAttribute_Type2(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
			CustomCode = new MemberAttribute_CustomCode(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_MeasureUnit_altova_CustomCode]);
		}
		
		public void SetXsiType()
		{
			// Writes xsi:type in the XML Schema instance namespace, naming MeasureUnit with an
			// empty namespace, so the element states its type explicitly.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MeasureUnit", ""));
		}
		
		/// <summary>
		/// Hides the base Enumerator; each read of Current wraps the inner item in a new
		/// MeasureUnit, so repeated reads give distinct wrappers over the same node, and a
		/// non-XmlNode item fails the cast.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current
			{
				get
				{
					return new MeasureUnit((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
		public class MemberAttribute_Name
		{
			/// <summary>
			/// owner is the wrapper whose Node is read and written, and info selects the attribute
			/// and carries its data type; the other accessor classes hold the same pair.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get
				{
					// The lookup runs on every read, so changes made to the node by other code
					// show up at once.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

            public bool Exists()
            {
                // Presence is checked with owner.GetAttribute, a different call from the
                // FindAttribute used by Value.
                return (owner.GetAttribute(info) != null);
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
		public class MemberAttribute_ISOCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		public class MemberAttribute_Type2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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

            public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			/// <summary>
			/// The getter reads the attribute text and passes it to GetEnumerationIndex with the
			/// bounds 0 and 10, then casts the returned index to MeasureType.EnumValues.
			/// </summary>
			public MeasureType.EnumValues EnumerationValue
			{
				get
				{
					return (MeasureType.EnumValues)GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 10);
				}
				set
				{
					// Only indexes 0 through 9 are written: value 3 writes facets[3].stringValue,
					// while 10 or any negative value throws IndexOutOfRangeException and leaves
					// the node untouched.
					if ((int)value >= 0 && (int)value < 10)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
		}
		public class MemberAttribute_CustomCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CustomCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public int Value
			{
				get
				{
					// This is the only integer attribute here: CastToInt converts the found
					// attribute using info, and the setter hands the int to SetValue as it is.
					return Altova.Xml.XmlTreeOperations.CastToInt(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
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

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
	}
}
