/*
 * Wraps one XML element node as a typed view whose schema attributes and repeated Log2 child
 * elements are reached through small accessor objects. The constructor passes the node to the
 * TypeBase base class and then builds each accessor. Each accessor keeps the owning wrapper and
 * the member metadata taken from Prepedimento_TypeInfo.binder. Every read and write goes straight
 * to owner.Node through XmlTreeOperations or the owner's helpers, so no value is cached and
 * changes to the node show up at once. Attributes with enumerations map between enum indices and
 * the string facets of the attribute's data type. The nested Enumerator turns raw nodes from an
 * inner enumerator into new wrappers.
 */
using Altova.Xml;

using System;
using System.Xml;

namespace XmlV2Class.Prepedimento
{
	public class PedimentoStatus : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType metadata object from the binder's type table on every access.
		/// The new modifier hides an inherited member with the same name, so the static type used
		/// at the call site decides which one is returned.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_PedimentoStatus]);
			}
		}

		#region Constructors
		/// <summary>
		/// Wraps an existing node rather than creating one. The base constructor runs first, so
		/// Node is set before the accessors exist, although the accessors only read owner.Node when
		/// they are used.
		/// </summary>
		public PedimentoStatus(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Creates one accessor per schema member, each bound to this wrapper and to its own
		/// MemberInfo entry from the binder. The public fields below stay null until this runs. A
		/// new schema member therefore needs a field, a nested accessor class and a line here.
		/// </summary>
		private void instantiateMembers()
		{
			CompanyNumber = new PedimentoStatus.MemberAttribute_CompanyNumber(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PedimentoStatus_altova_CompanyNumber]);
			Number = new PedimentoStatus.MemberAttribute_Number(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PedimentoStatus_altova_Number]);
			Patent = new PedimentoStatus.MemberAttribute_Patent(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PedimentoStatus_altova_Patent]);
			CustomsCode = new PedimentoStatus.MemberAttribute_CustomsCode(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PedimentoStatus_altova_CustomsCode]);
			Section = new PedimentoStatus.MemberAttribute_Section(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PedimentoStatus_altova_Section]);
			OperationType2 = new PedimentoStatus.MemberAttribute_OperationType2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PedimentoStatus_altova_OperationType2]);
			Code = new PedimentoStatus.MemberAttribute_Code(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PedimentoStatus_altova_Code]);
			Reference = new PedimentoStatus.MemberAttribute_Reference(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PedimentoStatus_altova_Reference]);
			Status = new PedimentoStatus.MemberAttribute_Status(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PedimentoStatus_altova_Status]);
			Consolidated = new PedimentoStatus.MemberAttribute_Consolidated(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PedimentoStatus_altova_Consolidated]);
			GoodsDestination2 = new PedimentoStatus.MemberAttribute_GoodsDestination2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PedimentoStatus_altova_GoodsDestination2]);
			CodeTransport_Arrival = new PedimentoStatus.MemberAttribute_CodeTransport_Arrival(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PedimentoStatus_altova_CodeTransport_Arrival]);
			PaymentDate = new PedimentoStatus.MemberAttribute_PaymentDate(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PedimentoStatus_altova_PaymentDate]);
			EntryDate = new PedimentoStatus.MemberAttribute_EntryDate(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PedimentoStatus_altova_EntryDate]);
			Regimen = new PedimentoStatus.MemberAttribute_Regimen(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PedimentoStatus_altova_Regimen]);
			Log2 = new PedimentoStatus.MemberElement_Log2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PedimentoStatus_altova_Log2]);
		}
		#endregion // Constructors
		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace whose value is the
		/// qualified name PedimentoStatus with an empty namespace, which states the element's type
		/// explicitly in the document.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PedimentoStatus", ""));
		}
		#region Attribute CompanyNumber
		/// <summary>
		/// Accessor for the CompanyNumber attribute. It holds no value itself: each call looks up
		/// or changes the attribute on the owner's current node, identified by the stored member
		/// info.
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			
			/// <summary>
			/// The getter finds the attribute that matches info and converts it with CastToString.
			/// The setter hands the string to SetValue, which uses the same info to choose the
			/// attribute to write.
			/// </summary>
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
			/// <summary>
			/// Checks presence through the owner's attribute lookup without converting anything, so
			/// callers can test this before reading Value.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			/// <summary>
			/// Removes the attribute described by info from the owner's node. Other attributes and
			/// child elements are left alone.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			/// <summary>
			/// Wraps the member info in a new Meta.Attribute on each access. This exposes schema
			/// metadata about the attribute, not its current value.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			
			/// <summary>
			/// Stores the owner and the member info. They are assigned only here, so an accessor
			/// stays tied to one wrapper and one attribute for its whole life.
			/// </summary>
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		#endregion
		#region Attribute Number
		/// <summary>
		/// Same pattern as the CompanyNumber accessor, bound to the Number member info. Value is
		/// read and written as a string.
		/// </summary>
		public class MemberAttribute_Number
		{
			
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
			
			public MemberAttribute_Number(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		#endregion
		#region Attribute Patent
		/// <summary>
		/// Same pattern as the CompanyNumber accessor, bound to the Patent member info, with Value
		/// as a string.
		/// </summary>
		public class MemberAttribute_Patent
		{
			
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
			
			public MemberAttribute_Patent(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		#endregion
		#region Attribute CustomsCode
		/// <summary>
		/// Same pattern as the CompanyNumber accessor, bound to the CustomsCode member info, with
		/// Value as a string.
		/// </summary>
		public class MemberAttribute_CustomsCode
		{
			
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
			
			public MemberAttribute_CustomsCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		#endregion
		#region Attribute Section
		/// <summary>
		/// Same pattern as the CompanyNumber accessor, bound to the Section member info, with Value
		/// as a string.
		/// </summary>
		public class MemberAttribute_Section
		{
			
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
			
			public MemberAttribute_Section(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		#endregion
		#region Attribute OperationType2
		/// <summary>
		/// Accessor for the OperationType2 attribute, with two views of the same attribute text:
		/// Value converts it to decimal, and EnumerationValue matches it against the enumeration
		/// facets.
		/// </summary>
		public class MemberAttribute_OperationType2
		{
			
			public decimal Value
			{
				get
				{
					// Uses CastToDecimal, so attribute text is read as a number even though the
					// enum view below reads the same text as a string.
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public OperationTypeType.EnumValues EnumerationValue
			{
				get
				{
					// Reads the attribute as a string and passes it, with the facet range 0 to 2,
					// to GetEnumerationIndex. The index it returns is cast to the enum. How text
					// that matches no facet is reported depends on that lookup.
					return (OperationTypeType.EnumValues)GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 2);
				}
				set
				{
					// Accepts only indices 0 and 1, because the lower bound is inclusive and 2 is
					// exclusive. For example, index 1 writes facets[1].stringValue as the
					// attribute text. Any other value throws IndexOutOfRangeException before
					// anything is written.
					if (value >= (OperationTypeType.EnumValues)0 && value < (OperationTypeType.EnumValues)2)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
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
			
			public MemberAttribute_OperationType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		#endregion
		#region Attribute Code
		/// <summary>
		/// Accessor for the Code attribute. Value exposes the raw string, and EnumerationValue
		/// exposes the same text as an index into the enumeration facets.
		/// </summary>
		public class MemberAttribute_Code
		{
			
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
			public PedimentoCode.EnumValues EnumerationValue
			{
				get
				{
					// Searches the facet range 0 to 77 for the attribute's string and casts the
					// index found to the enum.
					return (PedimentoCode.EnumValues)GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 77);
				}
				set
				{
					// The range is 0 up to but not including 77, so 76 is the highest index that
					// can be written. Passing 77 or a negative value throws, and the attribute is
					// left unchanged.
					if (value >= (PedimentoCode.EnumValues)0 && value < (PedimentoCode.EnumValues)77)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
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
			
			public MemberAttribute_Code(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		#endregion
		#region Attribute Reference
		/// <summary>
		/// Same pattern as the CompanyNumber accessor, bound to the Reference member info, with
		/// Value as a string.
		/// </summary>
		public class MemberAttribute_Reference
		{
			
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
			
			public MemberAttribute_Reference(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		#endregion
		#region Attribute Status
		/// <summary>
		/// Accessor for the Status attribute. Value reads the text as an int, and EnumerationValue
		/// reads it as a facet index of PedimentoStatusType.
		/// </summary>
		public class MemberAttribute_Status
		{
			
			public int Value
			{
				get
				{
					// Converts with CastToInt, so Value yields a number while EnumerationValue
					// yields the index of the matching facet string. The two views agree only when
					// the facet strings and indices line up.
					return Altova.Xml.XmlTreeOperations.CastToInt(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public PedimentoStatusType.EnumValues EnumerationValue
			{
				get
				{
					// Searches the facet range 0 to 8 for the attribute's string and returns the
					// index as a PedimentoStatusType value.
					return (PedimentoStatusType.EnumValues)GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 8);
				}
				set
				{
					// Accepts e0 through e7, which are 0 to 7. Invalid is -1 and fails the lower
					// bound, so it throws instead of being written.
					if (value >= (PedimentoStatusType.EnumValues)0 && value < (PedimentoStatusType.EnumValues)8)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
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
			
			public MemberAttribute_Status(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		#endregion
		#region Attribute Consolidated
		/// <summary>
		/// Accessor for the Consolidated attribute. Its Value is read through CastToBool and
		/// written as a bool through SetValue.
		/// </summary>
		public class MemberAttribute_Consolidated
		{
			
			public bool Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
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
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			
			public MemberAttribute_Consolidated(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		#endregion
		#region Attribute GoodsDestination2
		/// <summary>
		/// Accessor for the GoodsDestination2 attribute, with a string Value and an
		/// EnumerationValue backed by the GoodsDestination facets.
		/// </summary>
		public class MemberAttribute_GoodsDestination2
		{
			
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
			public GoodsDestination.EnumValues EnumerationValue
			{
				get
				{
					// Searches the facet range 0 to 9 for the attribute's string and casts the
					// index found to GoodsDestination.EnumValues.
					return (GoodsDestination.EnumValues)GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 9);
				}
				set
				{
					// Writes the facet string only for indices 0 to 8. For example, 8 is accepted
					// and 9 throws IndexOutOfRangeException.
					if (value >= (GoodsDestination.EnumValues)0 && value < (GoodsDestination.EnumValues)9)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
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
			
			public MemberAttribute_GoodsDestination2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		#endregion
		#region Attribute CodeTransport_Arrival
		/// <summary>
		/// Accessor for the CodeTransport_Arrival attribute. Value is a decimal, and
		/// EnumerationValue is an index into the TransportTypeAnnex facets of the same attribute
		/// text.
		/// </summary>
		public class MemberAttribute_CodeTransport_Arrival
		{
			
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
			public TransportTypeAnnex.EnumValues EnumerationValue
			{
				get
				{
					// Searches the facet range 0 to 8 for the attribute's string and casts the
					// index found to TransportTypeAnnex.EnumValues.
					return (TransportTypeAnnex.EnumValues)GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 8);
				}
				set
				{
					// Accepts indices 0 to 7 and writes the facet string at that index. Any value
					// outside that range throws, and the node is not touched.
					if (value >= (TransportTypeAnnex.EnumValues)0 && value < (TransportTypeAnnex.EnumValues)8)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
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
			
			public MemberAttribute_CodeTransport_Arrival(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		#endregion
		#region Attribute PaymentDate
		/// <summary>
		/// Accessor for the PaymentDate attribute, whose Value is read through CastToDateTime as an
		/// Altova.Types.DateTime.
		/// </summary>
		public class MemberAttribute_PaymentDate
		{
			
			public Altova.Types.DateTime Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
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
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			
			public MemberAttribute_PaymentDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		#endregion
		#region Attribute EntryDate
		/// <summary>
		/// Same pattern as the PaymentDate accessor, bound to the EntryDate member info and also
		/// typed as Altova.Types.DateTime.
		/// </summary>
		public class MemberAttribute_EntryDate
		{
			
			public Altova.Types.DateTime Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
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
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			
			public MemberAttribute_EntryDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		#endregion
		#region Attribute Regimen
		/// <summary>
		/// Accessor for the Regimen attribute, with a string Value and an EnumerationValue backed
		/// by the RegimenType facets.
		/// </summary>
		public class MemberAttribute_Regimen
		{
			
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
			public RegimenType.EnumValues EnumerationValue
			{
				get
				{
					// Searches the facet range 0 to 10 for the attribute's string and casts the
					// index found to RegimenType.EnumValues.
					return (RegimenType.EnumValues)GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 10);
				}
				set
				{
					// Accepts indices 0 to 9, so 10 or any negative value throws
					// IndexOutOfRangeException instead of writing.
					if (value >= (RegimenType.EnumValues)0 && value < (RegimenType.EnumValues)10)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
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
			
			public MemberAttribute_Regimen(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		#endregion
		#region Element Log2
		/// <summary>
		/// Accessor for the repeated Log2 child elements. It implements IEnumerable so foreach
		/// works. The indexer, At, First, Last and Append each return a new anyType wrapper around
		/// the node found or created, not a cached object.
		/// </summary>
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
		
			/// <summary>
			/// Read-only indexer that forwards to At, so log[i] and log.At(i) behave the same.
			/// </summary>
			public XmlV2Class.Prepedimento.xs.anyType this[int i] 
			{
				get
				{
					return At(i);
				}
			}
			
			/// <summary>
			/// Wraps the node at the given position among the Log2 children. Bounds handling is
			/// left to GetElementAt.
			/// </summary>
			public XmlV2Class.Prepedimento.xs.anyType At(int index)
			{
				return new XmlV2Class.Prepedimento.xs.anyType(owner.GetElementAt(info, index));
			}
		
			/// <summary>
			/// Wraps whatever GetElementFirst returns for the Log2 member, on every access.
			/// </summary>
			public XmlV2Class.Prepedimento.xs.anyType First
			{
				get
				{
					return new XmlV2Class.Prepedimento.xs.anyType(owner.GetElementFirst(info));
				}
			}
		
			/// <summary>
			/// Wraps whatever GetElementLast returns for the Log2 member, on every access.
			/// </summary>
			public XmlV2Class.Prepedimento.xs.anyType Last
			{
				get
				{
					return new XmlV2Class.Prepedimento.xs.anyType(owner.GetElementLast(info));
				}
			}
		
			/// <summary>
			/// Asks the owner to create a new Log2 child and returns it wrapped, so the caller can
			/// fill it in. CreateElement decides where it goes among its siblings.
			/// </summary>
			public XmlV2Class.Prepedimento.xs.anyType Append()
			{
				return new XmlV2Class.Prepedimento.xs.anyType(owner.CreateElement(info));
			}

			/// <summary>
			/// Derived from Count. For example, no Log2 children gives false and three gives true.
			/// </summary>
			public bool Exists
			{
				get
				{
					return Count>0;
				}
			}
			
			/// <summary>
			/// Counts the matching children through the owner on every access, so it reflects the
			/// node's current state after any Append or Remove.
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			/// <summary>
			/// Calls RemoveElement with no index, unlike RemoveAt, which targets the child at one
			/// position.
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
			/// Gets the Log2 child nodes from XmlTreeOperations.GetElements and hands their
			/// enumerator to anyType.Enumerator, which wraps each node as it is read.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.Prepedimento.xs.anyType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			/// <summary>
			/// Wraps the member info in a new Meta.Element, which describes the child element
			/// rather than any instance of it.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			
			/// <summary>
			/// Stores the owner and the member info. Both are fixed after construction.
			/// </summary>
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		#endregion
		
		/// <summary>
		/// Public accessor fields, assigned once in instantiateMembers. Callers reach the
		/// attributes through them, as in Status.EnumerationValue or Code.Exists().
		/// </summary>
		public MemberAttribute_CompanyNumber CompanyNumber;
		public MemberAttribute_Number Number;
		public MemberAttribute_Patent Patent;
		public MemberAttribute_CustomsCode CustomsCode;
		public MemberAttribute_Section Section;
		public MemberAttribute_OperationType2 OperationType2;
		public MemberAttribute_Code Code;
		public MemberAttribute_Reference Reference;
		public MemberAttribute_Status Status;
		public MemberAttribute_Consolidated Consolidated;
		public MemberAttribute_GoodsDestination2 GoodsDestination2;
		public MemberAttribute_CodeTransport_Arrival CodeTransport_Arrival;
		public MemberAttribute_PaymentDate PaymentDate;
		public MemberAttribute_EntryDate EntryDate;
		public MemberAttribute_Regimen Regimen;
		/// <summary>
		/// Collection accessor for the Log2 children. Unlike the attribute accessors, Exists here
		/// is a property, not a method.
		/// </summary>
		public MemberElement_Log2 Log2;
		
		/// <summary>
		/// Adapts an enumerator over raw XML nodes. Each read of Current yields a new
		/// PedimentoStatus wrapper around the inner item.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// Casts InnerCurrent to XmlNode, so the inner enumerator must yield XML nodes
					// or the cast throws InvalidCastException.
					return new PedimentoStatus((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	} // PedimentoStatus
} // XmlV2Class.Prepedimento
