/*
 * Wraps XML DOM nodes of a shipping-notice document in typed classes whose accessors read and
 * write the node through the Altova TypeBase and XmlTreeOperations helpers. Each wrapper is built
 * from an XmlNode, and each accessor pairs an owning wrapper with a MemberInfo fetched by index
 * from the shared ShippingNotice_TypeInfo.binder, so that index alone decides which attribute,
 * child element or value is touched and how it converts. CompanyType2 is the only class here with
 * attribute and element accessors, and it builds them once per wrapper in instantiateMembers. The
 * other ComplexType wrappers expose a Value for their own node, and the SimpleType wrappers carry
 * only static type metadata. Nested Enumerator classes turn raw node enumerations into fresh
 * wrapper objects as they are read.
 */
using Altova;
using Altova.Xml;
using Altova.Types;
using System.Collections;
using System.Reflection;
using Altova.TypeInfo;


#pragma warning disable 1591

namespace XmlV2Class
{
	namespace ShippingNotice
	{
		#region Global element CompanyType2 wrapper class
		public partial class CompanyType2 :  TypeBase
		{
			/// <summary>
			/// Builds a new ComplexType descriptor on every read from the binder's type table,
			/// using this type's index constant. Because it is declared new static, a caller gets
			/// this descriptor or the base one depending on the static type the property is reached
			/// through.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get {
				return new Altova.Xml.Meta.ComplexType(ShippingNotice.ShippingNotice_TypeInfo.binder.Types[ShippingNotice.ShippingNotice_TypeInfo._altova_ti_altova_CompanyType2]);
			}}

	/// <summary>
	/// The member accessors are created only after the base constructor has received the node. They
	/// hold this wrapper rather than the node, so every later operation reaches the document
	/// through owner.Node.
	/// </summary>
	public CompanyType2(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	/// <summary>
	/// Creates one accessor per member, each bound to the MemberInfo at a fixed index in
	/// binder.Members. The index constant alone determines which attribute or element an accessor
	/// reads and writes.
	/// </summary>
	private void instantiateMembers()
	{
		ParentCompanyNumber = new MemberAttribute_ParentCompanyNumber(this, ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
		CompanyNumber = new MemberAttribute_CompanyNumber(this, ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
		CompanyType3 = new MemberAttribute_CompanyType3(this, ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyType3]);
		Location2 = new MemberElement_Location2(this, ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2]);
		Log2 = new MemberElement_Log2(this, ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);
	}
			/// <summary>
			/// Adapts a raw node enumerator so that Current wraps the inner item in a new
			/// CompanyType2 on every read. Two reads of Current therefore give distinct wrapper
			/// objects over the same node. An inner item that is not an XmlNode makes the cast
			/// throw InvalidCastException.
			/// </summary>
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current {
					get {
						return new CompanyType2((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}


	/// <summary>
	/// The accessor classes below share one shape: they keep the owning wrapper and a MemberInfo,
	/// and forward each operation to TypeBase or XmlTreeOperations with that pair.
	/// </summary>
	public	MemberAttribute_ParentCompanyNumber ParentCompanyNumber;
	public class MemberAttribute_ParentCompanyNumber
	{
		Altova.Xml.TypeBase owner;
		Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_ParentCompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}
		public string Value
		{
			get
			{
				// Locates the attribute described by info on the owner's current node, then
				// converts it to a string according to info. What comes back when the attribute is
				// absent is whatever CastToString gives for that case, so call Exists first when
				// absence matters.
				return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				// Writes through SetValue with the same MemberInfo, so the attribute is addressed
				// by the member binding and not by a name held in this class.
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}
		public bool Exists()
		{
			// Presence is tested through GetAttribute, not the FindAttribute path that Value uses.
			// A non-null result counts as present.
			return owner.GetAttribute(info) != null;
		}
		public void Remove()
		{
			owner.RemoveAttribute(info);
		}
					/// <summary>
					/// Wraps the stored MemberInfo in a new Meta.Attribute on every access, so two
					/// results should not be compared by reference.
					/// </summary>
					public Altova.Xml.Meta.Attribute Info { get {
						return new Altova.Xml.Meta.Attribute(info); }}
	}

	/// <summary>
	/// Same pattern as ParentCompanyNumber; only the MemberInfo index passed in instantiateMembers
	/// differs.
	/// </summary>
	public	MemberAttribute_CompanyNumber CompanyNumber;
	public class MemberAttribute_CompanyNumber
	{
		Altova.Xml.TypeBase owner;
		Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
			return owner.GetAttribute(info) != null;
		}
		public void Remove()
		{
			owner.RemoveAttribute(info);
		}
					public Altova.Xml.Meta.Attribute Info { get {
						return new Altova.Xml.Meta.Attribute(info); }}
	}

	/// <summary>
	/// Besides the string Value, this accessor maps the attribute onto TypeEntity.EnumValues
	/// through EnumerationValue.
	/// </summary>
	public	MemberAttribute_CompanyType3 CompanyType3;

	public class MemberAttribute_CompanyType3
	{
		Altova.Xml.TypeBase owner;
		Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_CompanyType3(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
			return owner.GetAttribute(info) != null;
		}
		public void Remove()
		{
			owner.RemoveAttribute(info);
		}
					public Altova.Xml.Meta.Attribute Info { get {
						return new Altova.Xml.Meta.Attribute(info); }}
		public TypeEntity.EnumValues EnumerationValue
		{
			get
			{
				// Turns the attribute's string into an index among the data type's enumeration
				// values, with the arguments 0 and 8 matching the eight values the setter accepts.
				// That index is then cast to EnumValues. Because the setter writes
				// facets[(int)value], enum value n stands for facet n, so the enum numbering and
				// the facet order must stay aligned.
				return (TypeEntity.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 8);
			}
			set
			{
				// Accepts only 0 through 7. For example, value 3 writes facets[3].stringValue into
				// the attribute, while 8 or -1 throws IndexOutOfRangeException before SetValue
				// runs, which leaves the node unchanged.
				if (value >= 0 && (int)value < 8)
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
	}
	public	MemberElement_Location2 Location2;
	/// <summary>
	/// Collection-style accessor over the repeated Location child elements. This class caches no
	/// list: every call queries the owner's node again, so Count and indexing reflect the document
	/// at the moment of the call.
	/// </summary>
	public class MemberElement_Location2 : System.Collections.IEnumerable
	{
		Altova.Xml.TypeBase owner;
		Altova.TypeInfo.MemberInfo info;

		public MemberElement_Location2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}
		/// <summary>
		/// The indexer only forwards to At, so both behave the same for any index, including
		/// out-of-range behaviour, which is whatever GetElementAt does.
		/// </summary>
		public Location this[int i]
		{
			get
			{
				return At(i);
			}
		}
		/// <summary>
		/// Wraps the node that GetElementAt returns for this member and position in a new Location.
		/// Repeated calls give separate wrappers.
		/// </summary>
		public Location At(int index)
		{
			return new Location(owner.GetElementAt(info, index));
		}
		/// <summary>
		/// Each read builds a new Location around the node GetElementFirst returns, and Last below
		/// does the same with GetElementLast.
		/// </summary>
		public Location First
		{
			get
			{
				return new Location(owner.GetElementFirst(info));
			}
		}
		public Location Last
		{
			get
			{
				return new Location(owner.GetElementLast(info));
			}
		}
		/// <summary>
		/// Adds a child element for this member through CreateElement and hands it back wrapped,
		/// ready for the caller to fill in.
		/// </summary>
		public Location Append()
		{
			return new Location(owner.CreateElement(info));
		}
		/// <summary>
		/// Defined as Count &gt; 0, so each check makes a full CountElement call.
		/// </summary>
		public bool Exists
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
		/// <summary>
		/// Unlike RemoveAt below, Remove passes no index and targets the member as a whole through
		/// RemoveElement.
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
	    /// Takes the nodes from GetElements on the owner's node and adapts them through
	    /// Location.Enumerator, so foreach yields Location objects typed as object; the loop
	    /// variable has to be declared as Location.
	    /// </summary>
	    public System.Collections.IEnumerator GetEnumerator()
	    {
			return new Location.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
	    }
					/// <summary>
					/// A new Meta.Element is built around the MemberInfo on each access.
					/// </summary>
					public Altova.Xml.Meta.Element Info { get {
						return new Altova.Xml.Meta.Element(info); }}
	}
	public	MemberElement_Log2 Log2;
	/// <summary>
	/// Mirrors Location2 for the Log child elements, with every result wrapped as Log, including
	/// enumeration through Log.Enumerator.
	/// </summary>
	public class MemberElement_Log2 : System.Collections.IEnumerable
	{
		Altova.Xml.TypeBase owner;
		Altova.TypeInfo.MemberInfo info;

		public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}
		public Log this[int i]
		{
			get
			{
				return At(i);
			}
		}
		public Log At(int index)
		{
			// Index handling is left to GetElementAt, as in Location2.At.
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
		public bool Exists
		{
			get
			{
				// As with Location2, this is a full CountElement call on each check.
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
			// foreach over Log2 yields Log wrappers created afresh for each node.
			return new Log.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
	    }
					public Altova.Xml.Meta.Element Info { get {
						return new Altova.Xml.Meta.Element(info); }}
	}
}
		#endregion // Global element CompanyType2 wrapper class
		#region Global element StreetType wrapper class
		public partial class StreetType :  TypeBase
		{
			/// <summary>
			/// The SimpleType wrappers report a SimpleType descriptor from the binder and, with an
			/// empty instantiateMembers, add no accessors beyond what TypeBase offers.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get {
				return new Altova.Xml.Meta.SimpleType(ShippingNotice.ShippingNotice_TypeInfo.binder.Types[ShippingNotice.ShippingNotice_TypeInfo._altova_ti_altova_StreetType]);
			}}

	public StreetType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	/// <summary>
	/// Empty because no attributes or elements are bound for this type. The constructor still calls
	/// it, in the same order the complex wrappers use.
	/// </summary>
	private void instantiateMembers()
	{
	}
	}
		#endregion // Global element StreetType wrapper class
		#region Global element Ext_NoType wrapper class
		public partial class Ext_NoType :  TypeBase
		{
			/// <summary>
			/// Same simple-type pattern as StreetType, indexed by this type's own binder constant.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get {
				return new Altova.Xml.Meta.SimpleType(ShippingNotice.ShippingNotice_TypeInfo.binder.Types[ShippingNotice.ShippingNotice_TypeInfo._altova_ti_altova_Ext_NoType]);
			}}

	public Ext_NoType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	private void instantiateMembers()
	{
	}
	}
		#endregion // Global element Ext_NoType wrapper class
		#region Global element Int_NoType wrapper class
		public partial class Int_NoType :  TypeBase
		{
			/// <summary>
			/// Same simple-type pattern again; only the type index constant differs.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get {
				return new Altova.Xml.Meta.SimpleType(ShippingNotice.ShippingNotice_TypeInfo.binder.Types[ShippingNotice.ShippingNotice_TypeInfo._altova_ti_altova_Int_NoType]);
			}}

	public Int_NoType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	private void instantiateMembers()
	{
	}
	}
		#endregion // Global element Int_NoType wrapper class
		#region Global element NeighborhoodType wrapper class
		public partial class NeighborhoodType :  TypeBase
		{
			/// <summary>
			/// Simple-type wrapper with static metadata only and no members.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get {
				return new Altova.Xml.Meta.SimpleType(ShippingNotice.ShippingNotice_TypeInfo.binder.Types[ShippingNotice.ShippingNotice_TypeInfo._altova_ti_altova_NeighborhoodType]);
			}}

	public NeighborhoodType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	private void instantiateMembers()
	{
	}
	}
		#endregion // Global element NeighborhoodType wrapper class
		#region Global element CorporateNumberType wrapper class
		public partial class CorporateNumberType :  TypeBase
		{
			/// <summary>
			/// ComplexType wrapper whose only member is its own value, exposed through Value and
			/// not through accessor objects.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get {
				return new Altova.Xml.Meta.ComplexType(ShippingNotice.ShippingNotice_TypeInfo.binder.Types[ShippingNotice.ShippingNotice_TypeInfo._altova_ti_altova_CorporateNumberType]);
			}}

	public CorporateNumberType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	private void instantiateMembers()
	{
	}
		/// <summary>
		/// Wraps each enumerated node as a new CorporateNumberType when Current is read.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					return new CorporateNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public string Value
		{
			get
			{
							// The MemberInfo for the unnamed value member is fetched from the
							// binder on every get and set instead of being kept in a field.
							// CastToString then reads the wrapper's own Node, not an attribute or
							// a child.
							Altova.TypeInfo.MemberInfo memberInfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
            return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
							Altova.TypeInfo.MemberInfo memberInfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				// Writes the string into this wrapper's own node under the same unnamed MemberInfo
				// the getter uses.
				XmlTreeOperations.SetValue(Node, memberInfo, value);
            }
		}
	}
		#endregion // Global element CorporateNumberType wrapper class
		#region Global element CorporateNumberType2 wrapper class
		public partial class CorporateNumberType2 :  TypeBase
		{
			/// <summary>
			/// SimpleType descriptor for the type paired with CorporateNumberType; it has no Value
			/// accessor of its own.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get {
				return new Altova.Xml.Meta.SimpleType(ShippingNotice.ShippingNotice_TypeInfo.binder.Types[ShippingNotice.ShippingNotice_TypeInfo._altova_ti_altova_CorporateNumberType2]);
			}}

	public CorporateNumberType2(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	private void instantiateMembers()
	{
	}
	}
		#endregion // Global element CorporateNumberType2 wrapper class
		#region Global element CompanyNameType wrapper class
		public partial class CompanyNameType :  TypeBase
		{
			/// <summary>
			/// Same shape as CorporateNumberType: static metadata, an Enumerator and a Value bound
			/// to this type's unnamed member.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get {
				return new Altova.Xml.Meta.ComplexType(ShippingNotice.ShippingNotice_TypeInfo.binder.Types[ShippingNotice.ShippingNotice_TypeInfo._altova_ti_altova_CompanyNameType]);
			}}

	public CompanyNameType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	private void instantiateMembers()
	{
	}
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					return new CompanyNameType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public string Value
		{
			get
			{
							// Reads the node's own value through the unnamed member of
							// CompanyNameType. Using another type's index here would convert with
							// that type's rules.
							Altova.TypeInfo.MemberInfo memberInfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
            return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
							Altova.TypeInfo.MemberInfo memberInfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
            }
		}
	}
		#endregion // Global element CompanyNameType wrapper class
		#region Global element CompanyNameType2 wrapper class
		public partial class CompanyNameType2 :  TypeBase
		{
			/// <summary>
			/// Metadata-only simple-type wrapper paired with CompanyNameType.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get {
				return new Altova.Xml.Meta.SimpleType(ShippingNotice.ShippingNotice_TypeInfo.binder.Types[ShippingNotice.ShippingNotice_TypeInfo._altova_ti_altova_CompanyNameType2]);
			}}

	public CompanyNameType2(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	private void instantiateMembers()
	{
	}
	}
		#endregion // Global element CompanyNameType2 wrapper class
		#region Global element AddressType wrapper class
		public partial class AddressType :  TypeBase
		{
			/// <summary>
			/// Complex wrapper for addresses that follows the CorporateNumberType pattern.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get {
				return new Altova.Xml.Meta.ComplexType(ShippingNotice.ShippingNotice_TypeInfo.binder.Types[ShippingNotice.ShippingNotice_TypeInfo._altova_ti_altova_AddressType]);
			}}

	public AddressType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	private void instantiateMembers()
	{
	}
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					return new AddressType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public string Value
		{
			get
			{
							// Looks up the member index on each read, so the getter and setter
							// always use the same AddressType binding.
							Altova.TypeInfo.MemberInfo memberInfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
            return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
							Altova.TypeInfo.MemberInfo memberInfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
            }
		}
	}
		#endregion // Global element AddressType wrapper class
		#region Global element AddressType2 wrapper class
		public partial class AddressType2 :  TypeBase
		{
			/// <summary>
			/// Simple-type counterpart of AddressType, with no members.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get {
				return new Altova.Xml.Meta.SimpleType(ShippingNotice.ShippingNotice_TypeInfo.binder.Types[ShippingNotice.ShippingNotice_TypeInfo._altova_ti_altova_AddressType2]);
			}}

	public AddressType2(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	private void instantiateMembers()
	{
	}
	}
		#endregion // Global element AddressType2 wrapper class
		#region Global element ISOCountryType wrapper class
		public partial class ISOCountryType :  TypeBase
		{
			/// <summary>
			/// Country wrapper with a single value; the Enumerator below makes it usable over node
			/// sequences.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get {
				return new Altova.Xml.Meta.ComplexType(ShippingNotice.ShippingNotice_TypeInfo.binder.Types[ShippingNotice.ShippingNotice_TypeInfo._altova_ti_altova_ISOCountryType]);
			}}

	public ISOCountryType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	private void instantiateMembers()
	{
	}
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					return new ISOCountryType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public string Value
		{
			get
			{
							// The value is read from the wrapper's own node under the
							// ISOCountryType unnamed member.
							Altova.TypeInfo.MemberInfo memberInfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
            return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
							Altova.TypeInfo.MemberInfo memberInfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
            }
		}
	}
		#endregion // Global element ISOCountryType wrapper class
		#region Global element ISOCountryType2 wrapper class
		public partial class ISOCountryType2 :  TypeBase
		{
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get {
				return new Altova.Xml.Meta.SimpleType(ShippingNotice.ShippingNotice_TypeInfo.binder.Types[ShippingNotice.ShippingNotice_TypeInfo._altova_ti_altova_ISOCountryType2]);
			}}

	public ISOCountryType2(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	private void instantiateMembers()
	{
	}
	}
		#endregion // Global element ISOCountryType2 wrapper class
		#region Global element ISOStateType wrapper class
		public partial class ISOStateType :  TypeBase
		{
			/// <summary>
			/// State wrapper following the same value-member pattern.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get {
				return new Altova.Xml.Meta.ComplexType(ShippingNotice.ShippingNotice_TypeInfo.binder.Types[ShippingNotice.ShippingNotice_TypeInfo._altova_ti_altova_ISOStateType]);
			}}

	public ISOStateType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	private void instantiateMembers()
	{
	}
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					return new ISOStateType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public string Value
		{
			get
			{
							// Same per-call lookup of the unnamed member, here keyed to
							// ISOStateType.
							Altova.TypeInfo.MemberInfo memberInfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
            return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
							Altova.TypeInfo.MemberInfo memberInfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
            }
		}
	}
		#endregion // Global element ISOStateType wrapper class
		#region Global element ISOStateType2 wrapper class
		public partial class ISOStateType2 :  TypeBase
		{
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get {
				return new Altova.Xml.Meta.SimpleType(ShippingNotice.ShippingNotice_TypeInfo.binder.Types[ShippingNotice.ShippingNotice_TypeInfo._altova_ti_altova_ISOStateType2]);
			}}

	public ISOStateType2(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	private void instantiateMembers()
	{
	}
	}
		#endregion // Global element ISOStateType2 wrapper class
		#region Global element ISOCityType wrapper class
		public partial class ISOCityType :  TypeBase
		{
			/// <summary>
			/// City wrapper following the same value-member pattern.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get {
				return new Altova.Xml.Meta.ComplexType(ShippingNotice.ShippingNotice_TypeInfo.binder.Types[ShippingNotice.ShippingNotice_TypeInfo._altova_ti_altova_ISOCityType]);
			}}

	public ISOCityType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	private void instantiateMembers()
	{
	}
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					return new ISOCityType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public string Value
		{
			get
			{
							// Reads the city value from the node itself through the ISOCityType
							// unnamed member.
							Altova.TypeInfo.MemberInfo memberInfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
            return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
							Altova.TypeInfo.MemberInfo memberInfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
            }
		}
	}
		#endregion // Global element ISOCityType wrapper class
		#region Global element ISOCityType2 wrapper class
		public partial class ISOCityType2 :  TypeBase
		{
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get {
				return new Altova.Xml.Meta.SimpleType(ShippingNotice.ShippingNotice_TypeInfo.binder.Types[ShippingNotice.ShippingNotice_TypeInfo._altova_ti_altova_ISOCityType2]);
			}}

	public ISOCityType2(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	private void instantiateMembers()
	{
	}
	}
		#endregion // Global element ISOCityType2 wrapper class
		#region Global element ZIPCodeType wrapper class
		public partial class ZIPCodeType :  TypeBase
		{
			/// <summary>
			/// Postal-code wrapper with the same static metadata, Enumerator and Value shape as the
			/// other complex wrappers.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo { get {
				return new Altova.Xml.Meta.ComplexType(ShippingNotice.ShippingNotice_TypeInfo.binder.Types[ShippingNotice.ShippingNotice_TypeInfo._altova_ti_altova_ZIPCodeType]);
			}}

	public ZIPCodeType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	private void instantiateMembers()
	{
	}
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					return new ZIPCodeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public string Value
		{
			get
			{
							// Fetches the ZIPCodeType unnamed member on each read before
							// converting the node's value to a string.
							Altova.TypeInfo.MemberInfo memberInfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
            return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
							Altova.TypeInfo.MemberInfo memberInfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
            }
		}
	}
		#endregion // Global element ZIPCodeType wrapper class
		#region Global element ZIPCodeType2 wrapper class
		public partial class ZIPCodeType2 :  TypeBase
		{
			/// <summary>
			/// Last simple-type wrapper: static SimpleType metadata only, built from the
			/// ZIPCodeType2 index.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo { get {
				return new Altova.Xml.Meta.SimpleType(ShippingNotice.ShippingNotice_TypeInfo.binder.Types[ShippingNotice.ShippingNotice_TypeInfo._altova_ti_altova_ZIPCodeType2]);
			}}

	public ZIPCodeType2(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	private void instantiateMembers()
	{
	}
	}
		#endregion // Global element ZIPCodeType2 wrapper class

	}
}

#pragma warning restore 1591
