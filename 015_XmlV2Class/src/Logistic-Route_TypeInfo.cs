/*
 * Wraps the XML nodes of a logistics route document in typed classes. Each class reads and writes
 * its XmlNode on demand through XmlTreeOperations and keeps no copy of the data. Each class finds
 * its schema metadata in the static binder tables of Logistic_Route_TypeInfo, using index
 * constants also kept there, so those tables must be filled before any StaticInfo or property is
 * touched. Each unsuffixed class exposes ComplexType metadata and a string Value; its "2" partner
 * exposes only SimpleType metadata. TypeEntityType and CompanyKindType add an enum view over the
 * same text and can write an xsi:type attribute, and the nested Enumerator classes turn a raw node
 * sequence into wrapper objects.
 */
using System;
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class.Logistic_Route
{
	#region TypeInfo classes


	#region ISOCountryType TypeInfo
	/// <summary>
	/// Holds no state beyond the node handed to the base class, and every property goes straight to
	/// that node. Two wrappers built over the same node therefore see each other's writes at once.
	/// </summary>
	public class ISOCountryType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// A new ComplexType object is built on every get around the shared binder.Types entry
			// at this type's index. Compare the metadata it describes rather than the wrapper
			// references, which differ from call to call.
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ISOCountryType]); }
		}

		// Node constructor
		public ISOCountryType(XmlNode init) : base(init) { instantiateMembers(); }


			// All elements and attributes are nodes (via XmlTreeOperations)
			private void instantiateMembers()
			{ }


		#region Unnamed.._ElementMemberInfo _Value_member
		// Standard properties
		public string Value // element
		{
			get
			{
				// The MemberInfo is looked up from the shared binder.Members table on every access
				// rather than cached. The index constant decides which part of the node is read,
				// so a wrong constant silently reads another type's member.
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				// CastToString turns what the node holds for that member into a string; this
				// getter adds no trimming or checks of its own.
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				// Writes through to the node at once. This class runs no schema check, so any
				// check depends on SetValue alone.
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		#endregion // Unnamed.._ElementMemberInfo _Value_member

		/// <summary>
		/// Adapts a plain enumerator over XmlNode objects so callers iterate typed ISOCountryType
		/// wrappers; the constructor only hands the inner enumerator to EnumeratorBase.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Builds a fresh wrapper on every read of Current, so two reads give distinct
				// objects over one node. The cast throws InvalidCastException if the inner
				// sequence yields anything other than an XmlNode.
				get { return new ISOCountryType((XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion
	#region ISOCountryType2 TypeInfo
	/// <summary>
	/// Partner of ISOCountryType that carries only simple-type metadata and has no Value accessor.
	/// Reading or writing text needs the complex wrapper or direct node access.
	/// </summary>
	public class ISOCountryType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Same per-call construction as the complex StaticInfo, but wraps the entry at the
			// Type2 index as a SimpleType.
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ISOCountryType2]); }
		}

		// Node constructor
		public ISOCountryType2(XmlNode init) : base(init) { instantiateMembers(); }

			/// <summary>
			/// Called from the constructor; with no members to set up, the object stays a bare
			/// holder for the base node.
			/// </summary>
			private void instantiateMembers()
			{ }

	}
	#endregion

	#region ISOStateType TypeInfo
	/// <summary>
	/// Same shape as ISOCountryType but with its own type and member index constants. A class
	/// copied from this one must change both constants, or it reads and writes another type's data.
	/// </summary>
	public class ISOStateType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ISOStateType]); }
		}

		// Node constructor
		public ISOStateType(XmlNode init) : base(init) { instantiateMembers(); }


			// All elements and attributes are nodes (via XmlTreeOperations)
			private void instantiateMembers()
			{ }


		#region Unnamed.._ElementMemberInfo _Value_member
		// Standard properties
		public string Value // element
		{
			get
			{
				// Uses the ISOStateType member index; the getter and setter must name the same
				// constant so that a written value reads back unchanged.
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
				// Passing null or an empty string goes straight to SetValue; this property adds no
				// handling of its own for either.
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		#endregion // Unnamed.._ElementMemberInfo _Value_member

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Wraps each inner node as ISOStateType without checking the element name, so it
				// yields whatever the inner enumerator holds.
				get { return new ISOStateType((XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion
	#region ISOStateType2 TypeInfo
	/// <summary>
	/// Simple-type partner of ISOStateType; only its metadata accessor and node constructor exist.
	/// </summary>
	public class ISOStateType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ISOStateType2]); }
		}

		// Node constructor
		public ISOStateType2(XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{ }

	}
	#endregion

	#region ISOCityType TypeInfo
	/// <summary>
	/// Wrapper for a city value. It follows the same read-on-demand pattern, so nothing is loaded
	/// or checked when it is built.
	/// </summary>
	public class ISOCityType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ISOCityType]); }
		}

		// Node constructor
		public ISOCityType(XmlNode init) : base(init) { instantiateMembers(); }


			// All elements and attributes are nodes (via XmlTreeOperations)
			private void instantiateMembers()
			{ }


		#region Unnamed.._ElementMemberInfo _Value_member
		// Standard properties
		public string Value // element
		{
			get
			{
				// Every access repeats the binder lookup; in a loop over many nodes each read pays
				// for one table index plus the node access.
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				// The new string replaces the node's current content for this member, with no
				// merging with the old value.
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		#endregion // Unnamed.._ElementMemberInfo _Value_member

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Each element yielded here is a new ISOCityType sharing its node with the source
				// sequence, so edits through it change that document.
				get { return new ISOCityType((XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion
	#region ISOCityType2 TypeInfo
	/// <summary>
	/// Simple-type partner of ISOCityType; it has no Value, so its metadata serves for describing
	/// the type rather than editing data.
	/// </summary>
	public class ISOCityType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ISOCityType2]); }
		}

		// Node constructor
		public ISOCityType2(XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{ }

	}
	#endregion

	#region ZIPCodeType TypeInfo
	/// <summary>
	/// Wrapper for a postal code value, which is handled purely as a string here. Leading zeros or
	/// letters pass through unchanged because no number conversion happens in this class.
	/// </summary>
	public class ZIPCodeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ZIPCodeType]); }
		}

		// Node constructor
		public ZIPCodeType(XmlNode init) : base(init) { instantiateMembers(); }


			// All elements and attributes are nodes (via XmlTreeOperations)
			private void instantiateMembers()
			{ }


		#region Unnamed.._ElementMemberInfo _Value_member
		// Standard properties
		public string Value // element
		{
			get
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
				// Returns the text exactly as CastToString gives it; no formatting or padding of
				// the code is applied here.
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
				// Stores the code as given; callers that need a fixed format must normalise it
				// first.
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		#endregion // Unnamed.._ElementMemberInfo _Value_member

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new ZIPCodeType((XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion
	#region ZIPCodeType2 TypeInfo
	/// <summary>
	/// Simple-type partner of ZIPCodeType with metadata only.
	/// </summary>
	public class ZIPCodeType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ZIPCodeType2]); }
		}

		// Node constructor
		public ZIPCodeType2(XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{ }

	}
	#endregion

	#region PhoneNumber1Type TypeInfo
	/// <summary>
	/// Wrapper for the first phone number value. It is kept apart from PhoneNumber2Type by its own
	/// binder index constants, so the two never share a member entry.
	/// </summary>
	public class PhoneNumber1Type : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_PhoneNumber1Type]); }
		}

		// Node constructor
		public PhoneNumber1Type(XmlNode init) : base(init) { instantiateMembers(); }


			// All elements and attributes are nodes (via XmlTreeOperations)
			private void instantiateMembers()
			{ }


		#region Unnamed.._ElementMemberInfo _Value_member
		// Standard properties
		public string Value // element
		{
			get
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
				// The number is read as text, so separators and a leading plus sign survive a
				// read-write round trip through this class.
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
				// Writes the number as given; no digit check or reformatting happens in this
				// setter.
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		#endregion // Unnamed.._ElementMemberInfo _Value_member

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new PhoneNumber1Type((XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion
	#region PhoneNumber1Type2 TypeInfo
	/// <summary>
	/// Simple-type partner of PhoneNumber1Type, exposing only its metadata.
	/// </summary>
	public class PhoneNumber1Type2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_PhoneNumber1Type2]); }
		}

		// Node constructor
		public PhoneNumber1Type2(XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{ }

	}
	#endregion

	#region PhoneNumber2Type TypeInfo
	/// <summary>
	/// Wrapper for the second phone number value, indexed by the PhoneNumber2Type constants rather
	/// than the PhoneNumber1Type ones.
	/// </summary>
	public class PhoneNumber2Type : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_PhoneNumber2Type]); }
		}

		// Node constructor
		public PhoneNumber2Type(XmlNode init) : base(init) { instantiateMembers(); }


			// All elements and attributes are nodes (via XmlTreeOperations)
			private void instantiateMembers()
			{ }


		#region Unnamed.._ElementMemberInfo _Value_member
		// Standard properties
		public string Value // element
		{
			get
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
				// Writing here never touches the first phone number, since the member index
				// differs.
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		#endregion // Unnamed.._ElementMemberInfo _Value_member

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new PhoneNumber2Type((XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion
	#region PhoneNumber2Type2 TypeInfo
	/// <summary>
	/// Simple-type partner of PhoneNumber2Type with metadata only.
	/// </summary>
	public class PhoneNumber2Type2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_PhoneNumber2Type2]); }
		}

		// Node constructor
		public PhoneNumber2Type2(XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{ }

	}
	#endregion

	#region FaxType TypeInfo
	/// <summary>
	/// Wrapper for a fax number value, handled as plain text like the phone types.
	/// </summary>
	public class FaxType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_FaxType]); }
		}

		// Node constructor
		public FaxType(XmlNode init) : base(init) { instantiateMembers(); }


			// All elements and attributes are nodes (via XmlTreeOperations)
			private void instantiateMembers()
			{ }


		#region Unnamed.._ElementMemberInfo _Value_member
		// Standard properties
		public string Value // element
		{
			get
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
				// Stores the fax number unchanged through SetValue.
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		#endregion // Unnamed.._ElementMemberInfo _Value_member

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new FaxType((XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion
	#region FaxType2 TypeInfo
	/// <summary>
	/// Simple-type partner of FaxType.
	/// </summary>
	public class FaxType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_FaxType2]); }
		}

		// Node constructor
		public FaxType2(XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{ }

	}
	#endregion

	#region TaxidType TypeInfo
	/// <summary>
	/// Wrapper for a tax identifier. Since it is only a string here, any country-specific check
	/// must happen outside this class.
	/// </summary>
	public class TaxidType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_TaxidType]); }
		}

		// Node constructor
		public TaxidType(XmlNode init) : base(init) { instantiateMembers(); }


			// All elements and attributes are nodes (via XmlTreeOperations)
			private void instantiateMembers()
			{ }


		#region Unnamed.._ElementMemberInfo _Value_member
		// Standard properties
		public string Value // element
		{
			get
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
				// Returns the identifier text as stored, without parsing.
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		#endregion // Unnamed.._ElementMemberInfo _Value_member

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new TaxidType((XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion
	#region TaxidType2 TypeInfo
	/// <summary>
	/// Simple-type partner of TaxidType with metadata only.
	/// </summary>
	public class TaxidType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_TaxidType2]); }
		}

		// Node constructor
		public TaxidType2(XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{ }

	}
	#endregion

	#region UrlType TypeInfo
	/// <summary>
	/// Wrapper for a web address held as a string. No System.Uri parsing is done, so a malformed
	/// address reads and writes without error here.
	/// </summary>
	public class UrlType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_UrlType]); }
		}

		// Node constructor
		public UrlType(XmlNode init) : base(init) { instantiateMembers(); }


			// All elements and attributes are nodes (via XmlTreeOperations)
			private void instantiateMembers()
			{ }


		#region Unnamed.._ElementMemberInfo _Value_member
		// Standard properties
		public string Value // element
		{
			get
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				// Stores the address exactly as passed in, with no escaping or validation in this
				// class.
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		#endregion // Unnamed.._ElementMemberInfo _Value_member

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new UrlType((XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion
	#region UrlType2 TypeInfo
	/// <summary>
	/// Simple-type partner of UrlType.
	/// </summary>
	public class UrlType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_UrlType2]); }
		}

		// Node constructor
		public UrlType2(XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{ }

	}
	#endregion

	#region UrllogoType TypeInfo
	/// <summary>
	/// Wrapper for a logo address, using its own binder constants separate from UrlType even though
	/// the code is otherwise the same.
	/// </summary>
	public class UrllogoType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_UrllogoType]); }
		}

		// Node constructor
		public UrllogoType(XmlNode init) : base(init) { instantiateMembers(); }


			// All elements and attributes are nodes (via XmlTreeOperations)
			private void instantiateMembers()
			{ }


		#region Unnamed.._ElementMemberInfo _Value_member
		// Standard properties
		public string Value // element
		{
			get
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				// Stores the logo address unchanged through SetValue.
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		#endregion // Unnamed.._ElementMemberInfo _Value_member

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new UrllogoType((XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion
	#region UrllogoType2 TypeInfo
	/// <summary>
	/// Simple-type partner of UrllogoType with metadata only.
	/// </summary>
	public class UrllogoType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_UrllogoType2]); }
		}

		// Node constructor
		public UrllogoType2(XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{ }

	}
	#endregion

	#region eMailType TypeInfo
	/// <summary>
	/// Wrapper for an e-mail address kept as plain text. No address syntax is checked here.
	/// </summary>
	public class eMailType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_eMailType]); }
		}

		// Node constructor
		public eMailType(XmlNode init) : base(init) { instantiateMembers(); }


			// All elements and attributes are nodes (via XmlTreeOperations)
			private void instantiateMembers()
			{ }


		#region Unnamed.._ElementMemberInfo _Value_member
		// Standard properties
		public string Value // element
		{
			get
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				// Writes the address as given; any format rule must be enforced by the caller or
				// by SetValue.
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		#endregion // Unnamed.._ElementMemberInfo _Value_member

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new eMailType((XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion
	#region eMailType2 TypeInfo
	/// <summary>
	/// Simple-type partner of eMailType.
	/// </summary>
	public class eMailType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_eMailType2]); }
		}

		// Node constructor
		public eMailType2(XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{ }

	}
	#endregion

	#region ContactNameType TypeInfo
	/// <summary>
	/// Wrapper for a contact name value held as a single string.
	/// </summary>
	public class ContactNameType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ContactNameType]); }
		}

		// Node constructor
		public ContactNameType(XmlNode init) : base(init) { instantiateMembers(); }


			// All elements and attributes are nodes (via XmlTreeOperations)
			private void instantiateMembers()
			{ }


		#region Unnamed.._ElementMemberInfo _Value_member
		// Standard properties
		public string Value // element
		{
			get
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				// Replaces the stored name in the node with the given text.
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		#endregion // Unnamed.._ElementMemberInfo _Value_member

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new ContactNameType((XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion
	#region ContactNameType2 TypeInfo
	/// <summary>
	/// Simple-type partner of ContactNameType with metadata only.
	/// </summary>
	public class ContactNameType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ContactNameType2]); }
		}

		// Node constructor
		public ContactNameType2(XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{ }

	}
	#endregion

	#region TypeEntityType TypeInfo
	/// <summary>
	/// Entity-kind wrapper that offers two views of one member: EnumerationValue maps the stored
	/// text to a numbered choice, and Value exposes the raw string.
	/// </summary>
	public class TypeEntityType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_TypeEntityType]); }
		}

		// Node constructor
		public TypeEntityType(XmlNode init) : base(init) { instantiateMembers(); }


			// All elements and attributes are nodes (via XmlTreeOperations)
			private void instantiateMembers()
			{ }


		#region TypeEntityType.EnumValues enumeration
		/// <summary>
		/// Enumeration values for TypeEntity.
		/// </summary>
		public enum EnumValues
		{
			/// <summary>
			/// Numbering runs from 0 to 7 with no gaps because the setter uses each value directly
			/// as a facet index. Reordering these members changes which text gets written.
			/// </summary>
			eCUSTOMS_BROKER = 0,
			eWAREHOUSE = 1,
			eSUPPLIER = 2,
			eCUSTOMER = 3,
			eCOMPANY = 4,
			eINSURANCE = 5,
			eCARRIER = 6,
			eSUPPLIER_CARRIER = 7,
			/// <summary>
			/// (Invalid value) - gets the enumeration value set in the xml data, if this value differs from the defined ones
			/// </summary>
			Invalid = -1
		}
		#endregion TypeEntityType.EnumValues enumeration

		#region Unnamed.._ElementMemberInfo _EnumerationValue_member
		/// <summary>
		/// Typed view over the same member that Value uses, turning the stored text into a position
		/// among the listed choices.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// Passes the range 0 to 8 to GetEnumerationIndex, covering the eight named members
				// eCUSTOMS_BROKER through eSUPPLIER_CARRIER. A new enum member needs this upper
				// bound raised, or it falls outside the searched range.
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(this.Node, mi), 0, 8);
			}
			set
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// Rejects Invalid (-1) and any cast integer of 8 or more with
				// IndexOutOfRangeException before touching the node, so a failed set leaves the
				// node unchanged. For eCARRIER (6) the text written is facets[6].stringValue, so
				// the enum order must match the facet order in the type metadata.
				if (value >= (EnumValues)0 && value < (EnumValues)8)
					XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		#endregion // Unnamed.._ElementMemberInfo _EnumerationValue_member

		#region Unnamed.._ElementMemberInfo _string_member
		// Standard properties
		public string Value // element
		{
			// Shares its member index with EnumerationValue, so both views edit the same text. A
			// string outside the listed choices can be stored here, and EnumerationValue then
			// reports whatever GetEnumerationIndex returns for it.
			get
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		#endregion // Unnamed.._ElementMemberInfo _string_member

		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace, set to the name
		/// TypeEntity in the empty namespace. Calling it again writes the same value, and no other
		/// data in the node changes.
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeEntity", ""));
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Yields TypeEntityType wrappers, so both the enum and string views are available
				// on each item.
				get { return new TypeEntityType((XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion

	#region ShortNameType TypeInfo
	/// <summary>
	/// Wrapper for a short name value held as plain text.
	/// </summary>
	public class ShortNameType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ShortNameType]); }
		}

		// Node constructor
		public ShortNameType(XmlNode init) : base(init) { instantiateMembers(); }


			// All elements and attributes are nodes (via XmlTreeOperations)
			private void instantiateMembers()
			{ }


		#region Unnamed.._ElementMemberInfo _Value_member
		// Standard properties
		public string Value // element
		{
			get
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				// Stores the short name as given; no length limit is applied in this class.
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		#endregion // Unnamed.._ElementMemberInfo _Value_member

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new ShortNameType((XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion
	#region ShortNameType2 TypeInfo
	/// <summary>
	/// Simple-type partner of ShortNameType.
	/// </summary>
	public class ShortNameType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ShortNameType2]); }
		}

		// Node constructor
		public ShortNameType2(XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{ }

	}
	#endregion

	#region CompanyKindType TypeInfo
	/// <summary>
	/// Company-kind wrapper with the same dual enum and string views as TypeEntityType, over its
	/// own member index.
	/// </summary>
	public class CompanyKindType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_CompanyKindType]); }
		}

		// Node constructor
		public CompanyKindType(XmlNode init) : base(init) { instantiateMembers(); }


			// All elements and attributes are nodes (via XmlTreeOperations)
			private void instantiateMembers()
			{ }


		#region CompanyKindType.EnumValues enumeration
		/// <summary>
		/// Enumeration values for CompanyKind.
		/// </summary>
		public enum EnumValues
		{
			/// <summary>
			/// Values 0 to 3 double as facet indexes in the setter, so their order must match the
			/// metadata's facet list.
			/// </summary>
			ePRODUCER = 0,
			eSERVICES = 1,
			eTRADER = 2,
			eTRADER_PRODUCER = 3,
			/// <summary>
			/// (Invalid value) - gets the enumeration value set in the xml data, if this value differs from the defined ones
			/// </summary>
			Invalid = -1
		}
		#endregion CompanyKindType.EnumValues enumeration

		#region Unnamed.._ElementMemberInfo _EnumerationValue_member
		public EnumValues EnumerationValue
		{
			get
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				// Searches positions 0 to 4, the four named members ePRODUCER through
				// eTRADER_PRODUCER.
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(this.Node, mi), 0, 4);
			}
			set
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				// Accepts only 0 to 3. For example, eTRADER (2) writes facets[2].stringValue,
				// while Invalid (-1) or a cast 4 throws IndexOutOfRangeException and leaves the
				// node as it was.
				if (value >= (EnumValues)0 && value < (EnumValues)4)
					XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		#endregion // Unnamed.._ElementMemberInfo _EnumerationValue_member

		#region Unnamed.._ElementMemberInfo _string_member
		// Standard properties
		public string Value // element
		{
			get
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				// Raw text of the same member that EnumerationValue reads; use it to see the exact
				// stored string when the enum view gives Invalid.
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		#endregion // Unnamed.._ElementMemberInfo _string_member

		public void SetXsiType()
		{
			// Same as TypeEntityType.SetXsiType but names CompanyKind, again in the empty
			// namespace.
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("CompanyKind", ""));
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new CompanyKindType((XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion

	#region DescriptionType TypeInfo
	/// <summary>
	/// Wrapper for a free-text description, read and written as one string.
	/// </summary>
	public class DescriptionType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_DescriptionType]); }
		}

		// Node constructor
		public DescriptionType(XmlNode init) : base(init) { instantiateMembers(); }


			// All elements and attributes are nodes (via XmlTreeOperations)
			private void instantiateMembers()
			{ }


		#region Unnamed.._ElementMemberInfo _Value_member
		// Standard properties
		public string Value // element
		{
			get
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				// Replaces the whole description; there is no appending to the existing text.
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		#endregion // Unnamed.._ElementMemberInfo _Value_member

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Wraps each inner node as DescriptionType, giving direct access to its text
				// through Value.
				get { return new DescriptionType((XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion
	#region DescriptionType2 TypeInfo
	/// <summary>
	/// Simple-type partner of DescriptionType, exposing only SimpleType metadata and the node
	/// constructor.
	/// </summary>
	public class DescriptionType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_DescriptionType2]); }
		}

		// Node constructor
		public DescriptionType2(XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{ }

	}
	#endregion

	#endregion // TypeInfo classes
}
