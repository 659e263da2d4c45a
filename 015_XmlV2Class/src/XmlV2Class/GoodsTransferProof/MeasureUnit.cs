/*
 * Wraps an XML node as a schema complex type with three string attributes, each exposed through
 * its own accessor object that reads and writes the attribute on the owner's node. The constructor
 * passes the node to the base type and then builds the three accessors, pairing each with member
 * metadata taken from the shared binder tables. Accessors keep only the owner reference and the
 * metadata, so every Value, Exists or Remove call acts on the node as it is at that moment. The
 * nested enumerator turns a sequence of XML nodes into MeasureUnit wrappers, and the Type2
 * accessor also maps its text to indexes of MeasureType.EnumValues.
 */
#pragma warning disable 1591

namespace XmlV2Class
{
	namespace GoodsTransferProof
	{
		// GoodsTransferProof.MeasureUnit
		public class MeasureUnit : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Each accessor field is null until instantiateMembers runs inside the constructor,
			/// and it is then set once.
			/// </summary>
			public MeasureUnit.MemberAttribute_Name Name;
			public MeasureUnit.MemberAttribute_ISOCode ISOCode;
			public MeasureUnit.MemberAttribute_Type2 Type2;

			/// <summary>
			/// Hides the base StaticInfo; each get builds a new ComplexType wrapper over the
			/// MeasureUnit entry of the binder's type table.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType  StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType (GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_MeasureUnit]);
				}
			}

			// GoodsTransferProof.MeasureUnit.MeasureUnit (1)
			public MeasureUnit(System.Xml.XmlNode init) : base(init)
			{
				// Runs after base(init), so each accessor is created for a wrapper that already
				// holds its node.
				instantiateMembers();
			}

			private void instantiateMembers()
			{
				Name = new MeasureUnit.MemberAttribute_Name(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
				ISOCode = new MeasureUnit.MemberAttribute_ISOCode(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
				Type2 = new MeasureUnit.MemberAttribute_Type2(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
			}

			// GoodsTransferProof.MeasureUnit.SetXsiType (0)
			public void SetXsiType()
			{
				// Writes xsi:type in the XML Schema instance namespace with the name MeasureUnit
				// and an empty namespace, so the element states its type explicitly.
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MeasureUnit", ""));
			}


			// GoodsTransferProof.MeasureUnit.Enumerator (8)
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Each read wraps the inner current item in a new MeasureUnit, so repeated
						// reads give distinct objects over the same node; an item that is not an
						// XmlNode fails the cast with InvalidCastException.
						return new MeasureUnit((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}

			public class MemberAttribute_Name
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public string  Value
				{
					get
					{
						// Finds the attribute named by info on the owner's node and converts it to
						// a string according to that same metadata.
						return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}

				// GoodsTransferProof.MeasureUnit.MemberAttribute_Name.Exists (1)
				public bool Exists()
				{
					// Tests presence through the owner's GetAttribute rather than by reading
					// Value.
					return owner.GetAttribute(info) != null;
				}
				// GoodsTransferProof.MeasureUnit.MemberAttribute_Name.Remove (1)
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}
				// GoodsTransferProof.MeasureUnit.MemberAttribute_Name.Info
				public Altova.Xml.Meta.Attribute Info
				{
					get
					{
						// Returns a new metadata wrapper on every get.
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

				public string  Value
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

				// GoodsTransferProof.MeasureUnit.MemberAttribute_ISOCode.Exists (1)
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}
				// GoodsTransferProof.MeasureUnit.MemberAttribute_ISOCode.Remove (1)
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}
				// GoodsTransferProof.MeasureUnit.MemberAttribute_ISOCode.Info
				public Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
			}

			/// <summary>
			/// Same shape as the other two accessors, plus an enumeration view of the same
			/// attribute text.
			/// </summary>
			public class MemberAttribute_Type2
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				public string  Value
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

				// GoodsTransferProof.MeasureUnit.MemberAttribute_Type2.Exists (1)
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}
				// GoodsTransferProof.MeasureUnit.MemberAttribute_Type2.Remove (1)
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}
				// GoodsTransferProof.MeasureUnit.MemberAttribute_Type2.Info
				public Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
				public MeasureType.EnumValues EnumerationValue
				{
					get
					{
						// Reads the attribute text, asks GetEnumerationIndex for its position
						// among facets 0 to 10 of the member's data type, and casts that index to
						// MeasureType.EnumValues.
						return (MeasureType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 10);
					}
					set
					{
						// Accepts only indexes 0 through 9 and stores the facet string at that
						// index; for example, value 3 writes facets[3].stringValue, while a
						// negative value or 10 throws IndexOutOfRangeException before anything is
						// written.
						if ((int) value >= 0 && (int) value < 10)
							Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value].stringValue);
						else
							throw new System.IndexOutOfRangeException();
					}
				}
			}
		}
	}
}
