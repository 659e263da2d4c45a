/*
 * Typed wrappers over single XML nodes for the purchase invoice material item schema. Each class
 * takes an XmlNode in its constructor and reads or writes that node's text through
 * Altova.Xml.XmlTreeOperations. The member descriptor that guides each read or write is looked up
 * on every access from the shared binder tables in Purchase_Invoice_Material_Item_TypeInfo.
 * Classes with an EnumValues enum also map between enum ordinals and the string facets of that
 * descriptor's data type. The nested Enumerator classes turn a plain node enumerator into a
 * sequence of these typed wrappers. The classes ending in 2 expose only their simple-type
 * metadata.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Altova.Xml;

namespace XmlV2Class
{
	namespace Purchase_Invoice_Material_Item
	{
		#region TypeOfMaterialType

		/// <summary>
		/// Wraps one node whose text must be one of six fixed codes. Callers can read and write it
		/// either as raw text through Value or as an ordinal through EnumerationValue; both go to
		/// the same member descriptor.
		/// </summary>
		public class TypeOfMaterialType : Altova.Xml.TypeBase
		{
			#region Static builds

			/// <summary>
			/// Builds a new ComplexType view on every read, from the binder's type table entry for
			/// this class. The new modifier hides the base class StaticInfo, so which one a caller
			/// gets depends on the static type it names.
			/// </summary>
			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_TypeOfMaterialType]);
				}
			}

			#endregion // Static builds

			/// <summary>
			/// The node given here is what the accessors below reach through the inherited Node, so
			/// every read and write hits this exact node and not a copy held by the wrapper.
			/// </summary>
			public TypeOfMaterialType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Nothing to set up, because this type declares no child elements or attributes; the
			/// constructor still calls it so that every wrapper here has the same construction
			/// sequence.
			/// </summary>
			void instantiateMembers()
			{
			}

			/// <summary>
			/// Converts between the node's text and an EnumValues ordinal. Facet strings are stored
			/// one slot past the ordinal, so ordinal 0 pairs with facet index 1.
			/// </summary>
			public TypeOfMaterialType.EnumValues EnumerationValue
			{
				get
				{
					// The descriptor is fetched from the shared binder on every get and set
					// instead of being cached in a field. The wrapper therefore keeps no state
					// besides the node.
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					// Reads the text first, then asks GetEnumerationIndex to match it against the
					// facets, passing 1 and 6 as the same offset and member count that the setter
					// uses. The int result is cast straight to EnumValues without any check.
					return (TypeOfMaterialType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(SelfMemberInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, SelfMemberInfo), 1, 6);
				}
				set
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					// Only ordinals 0 to 5 are accepted; Invalid (-1) and any cast-in value of 6
					// or more throw IndexOutOfRangeException before the node is touched. For
					// example, eHALB is 1, so the string written is facets[2].stringValue.
					if (value >= 0 && value < (EnumValues)6)
						Altova.Xml.XmlTreeOperations.SetValue(Node, SelfMemberInfo, SelfMemberInfo.DataType.facets[(int)value + 1].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}

			/// <summary>
			/// Raw text access to the same member that EnumerationValue uses, which allows reading
			/// a value that matches none of the six codes.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, SelfMemberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					// Writes the string as given. Unlike the EnumerationValue setter, there is no
					// check against the enumeration facets here.
					Altova.Xml.XmlTreeOperations.SetValue(Node, SelfMemberInfo, value);
				}
			}

			/// <summary>
			/// Writes an xsi:type attribute in the XML Schema instance namespace whose value is the
			/// unqualified name TypeOfMaterial, with an empty namespace. Other code then sees the
			/// node's type explicitly on the element.
			/// </summary>
			public void SetXsiType() { Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TypeOfMaterial", "")); }
			/// <summary>
			/// The declaration order sets the ordinals 0 to 5, and each ordinal plus one indexes
			/// the facet string. Reordering or inserting a member would change which code is read
			/// or written.
			/// </summary>
			public enum EnumValues : int
			{
				eFERT, // FERT
				eHALB, // HALB
				eZERS, // ZERS
				eZFHM, // ZFHM
				eZHIB, // ZHIB
				eZROH,	// ZROH
			    /// <summary>
			    /// Sits outside the 0 to 5 range that the setter accepts, so assigning it throws
			    /// instead of writing text.
			    /// </summary>
			    Invalid = -1,
			}

			/// <summary>
			/// Adapts an untyped enumerator of nodes. The base class supplies the moving logic, and
			/// this class only changes what Current returns.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) { }
				public override object Current
				{
					// Each read of Current creates a new wrapper around the inner item. An item
					// that is not an XmlNode makes the cast throw InvalidCastException.
					get { return new XmlV2Class.Purchase_Invoice_Material_Item.TypeOfMaterialType((XmlNode)InnerCurrent); }
				}
			}
		}

		#endregion // TypeOfMaterialType

		#region SerialNumberType

		/// <summary>
		/// Free-text wrapper with no enumeration. Its Value reads and writes the node text through
		/// the serial-number member descriptor.
		/// </summary>
		public class SerialNumberType : Altova.Xml.TypeBase
		{
			#region Static builds

			/// <summary>
			/// Returns a fresh ComplexType built from the binder's type entry on every access, so
			/// holding on to one instance does not track later reads.
			/// </summary>
			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_SerialNumberType]);
				}
			}

			#endregion // Static builds

			public SerialNumberType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}

			/// <summary>
			/// Every get and set looks up the descriptor again. CastToString and SetValue then use
			/// it to decide how the node's content is reached.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, SelfMemberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, SelfMemberInfo, value);
				}
			}

			/// <summary>
			/// Yields a new SerialNumberType wrapper for each node of the inner sequence, and each
			/// read of Current allocates another one.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new XmlV2Class.Purchase_Invoice_Material_Item.SerialNumberType((XmlNode)InnerCurrent); }
				}
			}
		}

		#endregion // SerialNumberType

		#region SerialNumberType2

		/// <summary>
		/// Metadata-only counterpart of SerialNumberType. It has a constructor but no value
		/// accessors or enumerator, so its node can only be wrapped, not read through this class.
		/// </summary>
		public class SerialNumberType2 : Altova.Xml.TypeBase
		{
			#region Static builds

			/// <summary>
			/// Unlike the ComplexType classes, it describes its binder entry as a SimpleType. The
			/// object is still rebuilt on each access.
			/// </summary>
			static public new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_SerialNumberType2]);
				}
			}

			#endregion // Static builds

			public SerialNumberType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}
		}

		#endregion // SerialNumberType2
		#region ProjectNameType

		/// <summary>
		/// String-valued wrapper for a project name node. It works the same way as
		/// SerialNumberType, but with its own type and member indexes into the binder.
		/// </summary>
		public class ProjectNameType : Altova.Xml.TypeBase
		{
			#region Static builds

			/// <summary>
			/// Each access wraps the binder's ProjectNameType entry in a new ComplexType object.
			/// </summary>
			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ProjectNameType]);
				}
			}

			#endregion // Static builds

			public ProjectNameType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}

			/// <summary>
			/// Reads and writes through the project name member descriptor. Any string is accepted
			/// on set, since no facet check is made.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, SelfMemberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, SelfMemberInfo, value);
				}
			}

			/// <summary>
			/// Wraps each inner node as a ProjectNameType on each read of Current.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new XmlV2Class.Purchase_Invoice_Material_Item.ProjectNameType((XmlNode)InnerCurrent); }
				}
			}
		}

		#endregion // ProjectNameType

		#region ProjectNameType2

		/// <summary>
		/// SimpleType metadata holder that pairs with ProjectNameType. Beyond the node passed to
		/// the base, it carries no accessors of its own.
		/// </summary>
		public class ProjectNameType2 : Altova.Xml.TypeBase
		{
			#region Static builds

			static public new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ProjectNameType2]);
				}
			}

			#endregion // Static builds

			public ProjectNameType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}
		}

		#endregion // ProjectNameType2
		#region GroupNameType

		/// <summary>
		/// String-valued wrapper for a group name node. Reads and writes go through the
		/// GroupNameType member descriptor.
		/// </summary>
		public class GroupNameType : Altova.Xml.TypeBase
		{
			#region Static builds

			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_GroupNameType]);
				}
			}

			#endregion // Static builds

			public GroupNameType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}

			/// <summary>
			/// The get and set share one descriptor, so text written here reads back through the
			/// same cast.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, SelfMemberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, SelfMemberInfo, value);
				}
			}

			/// <summary>
			/// Produces GroupNameType wrappers over the inner node sequence.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new XmlV2Class.Purchase_Invoice_Material_Item.GroupNameType((XmlNode)InnerCurrent); }
				}
			}
		}

		#endregion // GroupNameType

		#region GroupNameType2

		/// <summary>
		/// Metadata-only partner of GroupNameType. StaticInfo is a SimpleType view of its binder
		/// entry.
		/// </summary>
		public class GroupNameType2 : Altova.Xml.TypeBase
		{
			#region Static builds

			static public new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_GroupNameType2]);
				}
			}

			#endregion // Static builds

			public GroupNameType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}
		}

		#endregion // GroupNameType2
		#region FamilyNameType

		/// <summary>
		/// String-valued wrapper for a family name node, with the same structure as the other name
		/// wrappers.
		/// </summary>
		public class FamilyNameType : Altova.Xml.TypeBase
		{
			#region Static builds

			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_FamilyNameType]);
				}
			}

			#endregion // Static builds

			public FamilyNameType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}

			/// <summary>
			/// Reads and writes text through the FamilyNameType member descriptor, which is fetched
			/// on each access.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, SelfMemberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, SelfMemberInfo, value);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new XmlV2Class.Purchase_Invoice_Material_Item.FamilyNameType((XmlNode)InnerCurrent); }
				}
			}
		}

		#endregion // FamilyNameType

		#region FamilyNameType2

		/// <summary>
		/// SimpleType metadata holder for FamilyNameType. It has no value accessors.
		/// </summary>
		public class FamilyNameType2 : Altova.Xml.TypeBase
		{
			#region Static builds

			static public new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_FamilyNameType2]);
				}
			}

			#endregion // Static builds

			public FamilyNameType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}
		}

		#endregion // FamilyNameType2
		#region CriticalLevelType

		/// <summary>
		/// Wrapper for a critical level node whose value is exposed as a plain string, with no
		/// enumeration mapping.
		/// </summary>
		public class CriticalLevelType : Altova.Xml.TypeBase
		{
			#region Static builds

			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_CriticalLevelType]);
				}
			}

			#endregion // Static builds

			public CriticalLevelType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}

			/// <summary>
			/// Reads and writes the raw text, so any level string can be stored. Nothing here
			/// checks it against a fixed list.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, SelfMemberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, SelfMemberInfo, value);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new XmlV2Class.Purchase_Invoice_Material_Item.CriticalLevelType((XmlNode)InnerCurrent); }
				}
			}
		}

		#endregion // CriticalLevelType

		#region CriticalLevelType2

		/// <summary>
		/// SimpleType metadata partner of CriticalLevelType.
		/// </summary>
		public class CriticalLevelType2 : Altova.Xml.TypeBase
		{
			#region Static builds

			static public new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_CriticalLevelType2]);
				}
			}

			#endregion // Static builds

			public CriticalLevelType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}
		}

		#endregion // CriticalLevelType2
		#region ToleranceType3

		/// <summary>
		/// The one wrapper here whose value is numeric. Value converts between the node text and a
		/// decimal.
		/// </summary>
		public class ToleranceType3 : Altova.Xml.TypeBase
		{
			#region Static builds

			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ToleranceType3]);
				}
			}

			#endregion // Static builds

			public ToleranceType3(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}

			/// <summary>
			/// Typed as decimal, so both reads and writes go through the decimal overloads of
			/// XmlTreeOperations instead of the string ones used elsewhere.
			/// </summary>
			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
					// CastToDecimal does the text-to-number conversion. How it treats empty or
					// non-numeric text is left to that library call.
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, SelfMemberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
					// Passing a decimal picks the SetValue overload that formats the number before
					// writing it into the node.
					Altova.Xml.XmlTreeOperations.SetValue(Node, SelfMemberInfo, value);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) { }
				public override object Current
				{
					// Wraps each inner node as a ToleranceType3. Value conversion happens only
					// later, when Value is read on the wrapper.
					get { return new XmlV2Class.Purchase_Invoice_Material_Item.ToleranceType3((XmlNode)InnerCurrent); }
				}
			}
		}

		#endregion // ToleranceType3

		#region ToleranceType4

		/// <summary>
		/// SimpleType metadata holder that pairs with ToleranceType3.
		/// </summary>
		public class ToleranceType4 : Altova.Xml.TypeBase
		{
			#region Static builds

			static public new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ToleranceType4]);
				}
			}

			#endregion // Static builds

			public ToleranceType4(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}
		}

		#endregion // ToleranceType4
		#region IncotermType

		/// <summary>
		/// Enumerated wrapper with nineteen allowed codes. It uses the same offset-by-one facet
		/// mapping as TypeOfMaterialType, with a larger count.
		/// </summary>
		public class IncotermType : Altova.Xml.TypeBase
		{
			#region Static builds

			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_IncotermType]);
				}
			}

			#endregion // Static builds

			public IncotermType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}

			/// <summary>
			/// Maps the node text to and from an IncotermType ordinal, with facet index equal to
			/// ordinal plus one.
			/// </summary>
			public IncotermType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
					// The arguments 1 and 19 give the facet offset and member count for the
					// lookup. Text matching no facet yields whatever GetEnumerationIndex returns,
					// cast to the enum.
					return (IncotermType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(SelfMemberInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, SelfMemberInfo), 1, 19);
				}
				set
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
					// Accepts ordinals 0 to 18 only. For example, eFOB is 15, so
					// facets[16].stringValue is written; Invalid or 19 throws
					// IndexOutOfRangeException.
					if (value >= 0 && value < (EnumValues)19)
						Altova.Xml.XmlTreeOperations.SetValue(Node, SelfMemberInfo, SelfMemberInfo.DataType.facets[(int)value + 1].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}

			/// <summary>
			/// Raw string access to the same member. Its setter can store a code outside the
			/// nineteen listed ones.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, SelfMemberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, SelfMemberInfo, value);
				}
			}

			/// <summary>
			/// Marks the node with xsi:type set to the unqualified name Incoterm, in the XML Schema
			/// instance namespace.
			/// </summary>
			public void SetXsiType() { Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Incoterm", "")); }
			/// <summary>
			/// Nineteen members, ordinals 0 to 18, in the order that lines up with facets 1 to 19.
			/// The setter's bound of 19 and the getter's count of 19 must change together with this
			/// list.
			/// </summary>
			public enum EnumValues : int
			{
				eCFR, // CFR
				eCIF, // CIF
				eCIP, // CIP
				eCOL, // COL
				eCPT, // CPT
				eDAF, // DAF
				eDAP, // DAP
				eDAT, // DAT
				eDDP, // DDP
				eDDU, // DDU
				eDEQ, // DEQ
				eDES, // DES
				eEXW, // EXW
				eFAS, // FAS
				eFCA, // FCA
				eFOB, // FOB
				eN_A, // N_A
				ePPA, // PPA
				ePPD,	// PPD
			    /// <summary>
			    /// Negative, so the setter's lower bound rejects it.
			    /// </summary>
			    Invalid = -1,
			}

			/// <summary>
			/// Turns each inner node into a new IncotermType on every read of Current.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new XmlV2Class.Purchase_Invoice_Material_Item.IncotermType((XmlNode)InnerCurrent); }
				}
			}
		}

		#endregion // IncotermType

		#region CommentsType

		/// <summary>
		/// String-valued wrapper for a comments node. It works like the other free-text wrappers.
		/// </summary>
		public class CommentsType : Altova.Xml.TypeBase
		{
			#region Static builds

			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_CommentsType]);
				}
			}

			#endregion // Static builds

			public CommentsType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}

			/// <summary>
			/// Reads and writes the comment text through the CommentsType member descriptor, with
			/// no restriction on content.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, SelfMemberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, SelfMemberInfo, value);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new XmlV2Class.Purchase_Invoice_Material_Item.CommentsType((XmlNode)InnerCurrent); }
				}
			}
		}

		#endregion // CommentsType

		#region CommentsType2

		/// <summary>
		/// SimpleType metadata partner of CommentsType.
		/// </summary>
		public class CommentsType2 : Altova.Xml.TypeBase
		{
			#region Static builds

			static public new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_CommentsType2]);
				}
			}

			#endregion // Static builds

			public CommentsType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}
		}

		#endregion // CommentsType2
		#region RequisitionNumberType

		/// <summary>
		/// String-valued wrapper for a requisition number node. The number is kept as text, not
		/// parsed.
		/// </summary>
		public class RequisitionNumberType : Altova.Xml.TypeBase
		{
			#region Static builds

			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_RequisitionNumberType]);
				}
			}

			#endregion // Static builds

			public RequisitionNumberType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}

			/// <summary>
			/// Because the value stays a string, leading zeros or other formatting in the node text
			/// survive a read and write unchanged by this class.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, SelfMemberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, SelfMemberInfo, value);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new XmlV2Class.Purchase_Invoice_Material_Item.RequisitionNumberType((XmlNode)InnerCurrent); }
				}
			}
		}

		#endregion // RequisitionNumberType

		#region RequisitionNumberType2

		/// <summary>
		/// SimpleType metadata holder for RequisitionNumberType.
		/// </summary>
		public class RequisitionNumberType2 : Altova.Xml.TypeBase
		{
			#region Static builds

			static public new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_RequisitionNumberType2]);
				}
			}

			#endregion // Static builds

			public RequisitionNumberType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}
		}

		#endregion // RequisitionNumberType2
		#region AreaType

		/// <summary>
		/// String-valued wrapper for an area node, built the same way as the other text wrappers.
		/// </summary>
		public class AreaType : Altova.Xml.TypeBase
		{
			#region Static builds

			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_AreaType]);
				}
			}

			#endregion // Static builds

			public AreaType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}

			/// <summary>
			/// Each access fetches the AreaType member descriptor and reads or writes the node text
			/// with it.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, SelfMemberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, SelfMemberInfo, value);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new XmlV2Class.Purchase_Invoice_Material_Item.AreaType((XmlNode)InnerCurrent); }
				}
			}
		}

		#endregion // AreaType

		#region AreaType2

		/// <summary>
		/// SimpleType metadata partner of AreaType.
		/// </summary>
		public class AreaType2 : Altova.Xml.TypeBase
		{
			#region Static builds

			static public new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_AreaType2]);
				}
			}

			#endregion // Static builds

			public AreaType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}
		}

		#endregion // AreaType2
		#region SpotBuyCauseType

		/// <summary>
		/// String-valued wrapper for a spot buy cause node, with no enumeration mapping.
		/// </summary>
		public class SpotBuyCauseType : Altova.Xml.TypeBase
		{
			#region Static builds

			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_SpotBuyCauseType]);
				}
			}

			#endregion // Static builds

			public SpotBuyCauseType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}

			/// <summary>
			/// Reads and writes the cause as raw text through its member descriptor.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_SpotBuyCauseType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, SelfMemberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_SpotBuyCauseType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, SelfMemberInfo, value);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new XmlV2Class.Purchase_Invoice_Material_Item.SpotBuyCauseType((XmlNode)InnerCurrent); }
				}
			}
		}

		#endregion // SpotBuyCauseType

		#region SpotBuyCauseType2

		/// <summary>
		/// SimpleType metadata holder for SpotBuyCauseType.
		/// </summary>
		public class SpotBuyCauseType2 : Altova.Xml.TypeBase
		{
			#region Static builds

			static public new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_SpotBuyCauseType2]);
				}
			}

			#endregion // Static builds

			public SpotBuyCauseType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}
		}

		#endregion // SpotBuyCauseType2
		#region OrderTypeType

		/// <summary>
		/// Two-value enumerated wrapper. It follows the same read-text-then-match and
		/// ordinal-plus-one write pattern as the other enumerated types.
		/// </summary>
		public class OrderTypeType : Altova.Xml.TypeBase
		{
			#region Static builds

			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_OrderTypeType]);
				}
			}

			#endregion // Static builds

			public OrderTypeType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}

			public OrderTypeType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
					// The arguments 1 and 2 match the facet offset and the two enum members. The
					// matched index is cast directly to OrderTypeType.EnumValues.
					return (OrderTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(SelfMemberInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, SelfMemberInfo), 1, 2);
				}
				set
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
					// Only 0 and 1 pass. eClosed (1) writes facets[2].stringValue, while Invalid
					// or any value of 2 or more throws IndexOutOfRangeException.
					if (value >= 0 && value < (EnumValues)2)
						Altova.Xml.XmlTreeOperations.SetValue(Node, SelfMemberInfo, SelfMemberInfo.DataType.facets[(int)value + 1].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}

			/// <summary>
			/// Raw text view of the same member, with no check against the two allowed values on
			/// set.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, SelfMemberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, SelfMemberInfo, value);
				}
			}

			/// <summary>
			/// Stamps xsi:type with the unqualified name OrderType, in the XML Schema instance
			/// namespace.
			/// </summary>
			public void SetXsiType() { Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("OrderType", "")); }
			/// <summary>
			/// The order fixes eOpen at 0 and eClosed at 1, which line up with facets 1 and 2.
			/// </summary>
			public enum EnumValues : int
			{
				eOpen, // Open
				eClosed, // Closed
			    Invalid = -1,
			}

			/// <summary>
			/// Yields a new OrderTypeType wrapper for each inner node.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new XmlV2Class.Purchase_Invoice_Material_Item.OrderTypeType((XmlNode)InnerCurrent); }
				}
			}
		}

		#endregion // OrderTypeType

		#region OrderClassificationType

		/// <summary>
		/// Two-value enumerated wrapper. Its codes are single letters, mapped by ordinal to facets
		/// 1 and 2.
		/// </summary>
		public class OrderClassificationType : Altova.Xml.TypeBase
		{
			#region Static builds

			static public new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Types[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_OrderClassificationType]);
				}
			}

			#endregion // Static builds

			public OrderClassificationType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			void instantiateMembers()
			{
			}

			public OrderClassificationType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
					// Looks the text up among the two facets from offset 1 and casts the resulting
					// index to the enum.
					return (OrderClassificationType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(SelfMemberInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, SelfMemberInfo), 1, 2);
				}
				set
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
					// eM (0) writes facets[1].stringValue and eS (1) writes facets[2].stringValue.
					// Anything else throws before the node changes.
					if (value >= 0 && value < (EnumValues)2)
						Altova.Xml.XmlTreeOperations.SetValue(Node, SelfMemberInfo, SelfMemberInfo.DataType.facets[(int)value + 1].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}

			/// <summary>
			/// Direct string access. A value written here bypasses the two-code restriction that
			/// EnumerationValue enforces.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, SelfMemberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo SelfMemberInfo = XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo.binder.Members[XmlV2Class.Purchase_Invoice_Material_Item.Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, SelfMemberInfo, value);
				}
			}

			/// <summary>
			/// Sets xsi:type to the unqualified name OrderClassification, in the XML Schema
			/// instance namespace.
			/// </summary>
			public void SetXsiType() { Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("OrderClassification", "")); }
			/// <summary>
			/// Keep this order, because each ordinal plus one selects the facet string that gets
			/// written.
			/// </summary>
			public enum EnumValues : int
			{
				eM, // M
				eS, // S
			    Invalid = -1,
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) { }
				public override object Current
				{
					// Each read of Current wraps the inner node in a new OrderClassificationType,
					// after casting the item to XmlNode.
					get { return new XmlV2Class.Purchase_Invoice_Material_Item.OrderClassificationType((XmlNode)InnerCurrent); }
				}
			}
		}

		#endregion // OrderClassificationType
	}
}
