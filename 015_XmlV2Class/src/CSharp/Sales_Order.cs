/*
 * Wraps nodes of a sales-order XML document in typed classes, one per schema type, so callers read
 * and write string, boolean, decimal or enumerated content through properties instead of raw DOM
 * calls. Each class keeps the XmlNode passed to its constructor in TypeBase. On every property
 * access it fetches a member descriptor from the shared Sales_Order_TypeInfo.binder tables and
 * hands node and descriptor to XmlTreeOperations for conversion. Many complex-type wrappers have a
 * simple-type partner that only offers StaticInfo and a constructor. The enumerated types map
 * EnumValues members to the schema's string facets by position, so enum order and facet order must
 * stay aligned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class
{
	namespace Sales_Order
	{
		/// <summary>
		/// Country of Customer
		/// </summary>
		public class ISOCountryType3 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Static, so it is reached through the class name. Each read indexes the binder's type
			/// table and wraps the entry in a new ComplexType, so two reads never return the same
			/// object reference. The `new` modifier makes ISOCountryType3.StaticInfo win over any
			/// inherited member of that name.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					// The index constant selects this type's entry in binder.Types. If the binder
					// tables are not yet filled, this lookup is what fails, not the constructor.
					return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ISOCountryType3]);
				}
			}
	
			/// <summary>
			/// The node goes to TypeBase first, and every later property call works on it through
			/// this.Node. The wrapper copies nothing out of the node, so edits made through it show
			/// up in the owning document.
			/// </summary>
			public ISOCountryType3(XmlNode init) : base(init)
			{
				// Runs after the base constructor has stored the node. Its body is empty because
				// this type binds no child elements, attributes or groups, so construction costs
				// only the base call.
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// The node's simple content, read and written as a string. Every get and set looks up
			/// the unnamed-content descriptor again instead of caching it, so the property holds no
			/// state of its own beyond the node.
			/// </summary>
			public string Value
			{
				get
				{
					// The unnamed member descriptor stands for the element's own text content, as
					// opposed to a named child element or attribute.
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
					// CastToString turns the node's content into text under the descriptor's data
					// type, so the caller never touches the DOM text nodes directly.
					return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
					// SetValue overwrites the node's content with the given string, using the same
					// descriptor the getter reads, so a set followed by a get round-trips through
					// one member definition.
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value);
				}
			}
	
			/// <summary>
			/// Adapts a raw IEnumerator over DOM nodes into one that yields ISOCountryType3
			/// wrappers. A foreach over the typed sequence then gets objects with a Value property
			/// rather than bare XmlNode items.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{

				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				/// <summary>
				/// Overrides Current only. Moving and resetting are left to EnumeratorBase, which
				/// drives the inner enumerator.
				/// </summary>
				public override object Current
				{
					get
					{
						// Every read of Current builds a new wrapper around the inner item, so
						// reading it twice gives two distinct objects over one node. An inner item
						// that is not an XmlNode makes the cast throw InvalidCastException.
						return new ISOCountryType3((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Country of Customer
		/// </summary>
		public class ISOCountryType4 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Unlike ISOCountryType3, this returns a SimpleType descriptor. The class has no Value
			/// property and no Enumerator, so nothing declared here reads or writes the node
			/// content.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ISOCountryType4]);
				}
			}
	
			/// <summary>
			/// Stores the node through TypeBase and then calls the empty instantiateMembers, so a
			/// new instance only holds the node.
			/// </summary>
			public ISOCountryType4(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

		}

		/// <summary>
		/// State/Province of Customer
		/// </summary>
		public class ISOStateType3 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Gives the ComplexType descriptor for the state/province wrapper, built fresh from
			/// binder.Types on each access like the other StaticInfo properties.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ISOStateType3]);
				}
			}
	
			public ISOStateType3(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Text content of the state/province node. It uses the ISOStateType3 unnamed
			/// descriptor, so conversion rules come from that member's data type, not from the
			/// country type.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value);
				}
			}
	
			/// <summary>
			/// Lets code iterating over several state/province nodes receive ISOStateType3 objects
			/// directly.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{

				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// A wrapper is allocated per Current access. Callers that need one stable
						// object should keep the returned reference rather than read Current
						// again.
						return new ISOStateType3((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// State/Province of Customer
		/// </summary>
		public class ISOStateType4 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Simple-type partner of ISOStateType3. Its only outputs are the descriptor and the
			/// node it was built around.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ISOStateType4]);
				}
			}
	
			public ISOStateType4(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

		}

		/// <summary>
		/// Address Information
		/// </summary>
		public class ISOCityType3 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Complex-type descriptor for the city wrapper. The summary tag reads "Address
			/// Information", but the binder index names the city type, and that index is what picks
			/// the entry.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ISOCityType3]);
				}
			}
	
			public ISOCityType3(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// City text. Empty or missing content is handled inside CastToString; this getter adds
			/// no check of its own.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value);
				}
			}
	
			internal class Enumerator : EnumeratorBase
			{

				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Converts each inner node into an ISOCityType3 on demand, so the wrappers
						// are never stored in a collection.
						return new ISOCityType3((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Address Information
		/// </summary>
		public class ISOCityType4 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Simple-type partner of ISOCityType3, with no content accessor.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ISOCityType4]);
				}
			}
	
			public ISOCityType4(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

		}

		/// <summary>
		/// Address Information
		/// </summary>
		public class ZIPCodeType3 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Complex-type descriptor for the ZIP code wrapper, looked up by the ZIPCodeType3
			/// index.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ZIPCodeType3]);
				}
			}
	
			public ZIPCodeType3(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// The postal code is kept and returned as a string, not a number. Codes with leading
			/// zeros or letters therefore pass through CastToString and SetValue as text.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value);
				}
			}
	
			internal class Enumerator : EnumeratorBase
			{

				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Each enumerated node becomes a fresh ZIPCodeType3 sharing that node with
						// the underlying list.
						return new ZIPCodeType3((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Address Information
		/// </summary>
		public class ZIPCodeType4 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Simple-type partner of ZIPCodeType3, exposing only its descriptor and constructor.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ZIPCodeType4]);
				}
			}
	
			public ZIPCodeType4(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

		}

		/// <summary>
		/// Type of location - must be one of the codes in the LocationType enumeration.
		/// </summary>
		public class LocationTypeType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Descriptor for the location-type wrapper. This class adds typed enum access and an
			/// xsi:type writer on top of the plain string Value.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_LocationTypeType]);
				}
			}
			
			/// <summary>
			/// Position matters. The setter writes facets[index + 1] and the getter searches from
			/// offset 1 over 9 entries, so eFOR maps to facet 1 and eCUS to facet 9, and facet 0 is
			/// never used. Adding or reordering members needs both numbers changed to match.
			/// </summary>
			public enum EnumValues
			{
				eFOR, // FOR
				eCOM, // COM
				eWDC, // WDC
				eCBW, // CBW
				eMIX, // MIX
				eTCL, // TCL
				eCLI, // CLI
				eSUP, // SUP
				eCUS, // CUS
				/// <summary>
				/// -1 sits outside the 0 to 8 range the setter accepts, so assigning Invalid always
				/// throws.
				/// </summary>
				Invalid = -1
			};
	
			public LocationTypeType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}
	
			/// <summary>
			/// Return current enum value enum.
			/// </summary>
			/// <returns>One of the following enum values: eFOR, eCOM, eWDC, eCBW, eMIX, eTCL, eCLI, eSUP, eCUS</returns>
			public EnumValues EnumerationValue
			{
				// Reads the node as a string with CastToString, then converts that text to an enum
				// member through GetEnumerationIndex.
				get
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
					// The arguments 1 and 9 give the first facet position and the number of facets
					// to search, matching the +1 shift in the setter. The returned integer is cast
					// straight to EnumValues, so the enum's numeric values must equal facet
					// position minus one.
					return (EnumValues)GetEnumerationIndex(memberInfo, Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo), 1, 9);
				}
				// Writes the schema string for the chosen member rather than the enum name. Both
				// the node text and Value then hold the code itself.
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
					// The range check runs before any write, so a bad value leaves the node
					// untouched. Example: eWDC is 2, which passes the check, so
					// facets[3].stringValue is written; (EnumValues)9 and Invalid both throw
					// IndexOutOfRangeException.
					if ((int)value >= 0 && (int)value < 9)
						Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, memberInfo.DataType.facets[(int)value + 1].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
	
			/// <summary>
			/// Raw string access to the same content as EnumerationValue. It bypasses the enum
			/// mapping, so a string that matches no facet can be stored here.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value);
				}
			}
	
				/// <summary>
				/// Lets a node declared as a base or derived type state explicitly that it holds a
				/// LocationType value.
				/// </summary>
				public void SetXsiType()
				{
					// Writes the xsi:type attribute in the XML Schema instance namespace with the
					// qualified name LocationType in the empty namespace. The type name is
					// therefore written without a namespace.
					Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("LocationType", ""));
				}
				
			internal class Enumerator : EnumeratorBase
			{

				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Yields LocationTypeType wrappers, so callers get EnumerationValue and
						// SetXsiType on each enumerated node.
						return new LocationTypeType((XmlNode) InnerCurrent);
					}
				}
			}

		}

		/// <summary>
		/// DEFAULT row indicator - may only have "Y" as value.
		/// </summary>
		public class DefaultType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Descriptor for the default-row indicator. Unlike the string types, this wrapper
			/// exposes its content as a bool.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_DefaultType]);
				}
			}
	
			public DefaultType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// The content is read and written as bool, not as the literal text. Which strings
			/// count as true or false is decided by CastToBool and the descriptor's data type, not
			/// by this class.
			/// </summary>
			public bool Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
					// CastToBool converts the node text under the DefaultType descriptor. Any
					// parse failure or default for empty content comes from that call.
					return Altova.Xml.XmlTreeOperations.CastToBool(this.Node, memberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
					// Passes the bool to SetValue, which chooses the text form written into the
					// node from the descriptor.
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value);
				}
			}
	
			internal class Enumerator : EnumeratorBase
			{

				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Builds a DefaultType per element, so each enumerated node gives its bool
						// through Value.
						return new DefaultType((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// DEFAULT row indicator - may only have "Y" as value.
		/// </summary>
		public class DefaultType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Simple-type partner of DefaultType. It offers no bool accessor, only the descriptor
			/// and constructor.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_DefaultType2]);
				}
			}
	
			public DefaultType2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

		}

		/// <summary>
		/// Logistics Log Text on Waybill
		/// </summary>
		public class LogTextType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Descriptor for the waybill log-text wrapper, built fresh from binder.Types on each
			/// read.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_LogTextType]);
				}
			}
	
			public LogTextType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Free-text content, passed through CastToString and SetValue with no length or format
			/// handling in this class.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value);
				}
			}
	
			internal class Enumerator : EnumeratorBase
			{

				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Wraps each inner node as a LogTextType when Current is read.
						return new LogTextType((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Logistics Log Text on Waybill
		/// </summary>
		public class LogTextType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Simple-type partner of LogTextType, with no content property.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_LogTextType2]);
				}
			}
	
			public LogTextType2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

		}

		/// <summary>
		/// Our Company Number
		/// </summary>
		public class CompanyNumberType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Descriptor for the company-number wrapper.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CompanyNumberType]);
				}
			}
	
			public CompanyNumberType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// The company number is handled as a string, so formatting such as padding survives a
			/// read-write cycle through this property.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value);
				}
			}
	
			internal class Enumerator : EnumeratorBase
			{

				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Turns each inner node into a CompanyNumberType, one new object per
						// Current read.
						return new CompanyNumberType((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Our Company Number
		/// </summary>
		public class CompanyNumberType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Simple-type partner of CompanyNumberType, exposing only StaticInfo and the
			/// constructor.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CompanyNumberType2]);
				}
			}
	
			public CompanyNumberType2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

		}

		/// <summary>
		/// Your Model Number or Model Number of Company
		/// </summary>
		public class CompanyModelNumberType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Descriptor for the company model-number wrapper, selected by its own binder index.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CompanyModelNumberType]);
				}
			}
	
			public CompanyModelNumberType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// String content of the model-number node, converted under the CompanyModelNumberType
			/// descriptor on each access.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CompanyModelNumberType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CompanyModelNumberType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value);
				}
			}
	
			internal class Enumerator : EnumeratorBase
			{

				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new CompanyModelNumberType((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Your Model Number or Model Number of Company
		/// </summary>
		public class CompanyModelNumberType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Simple-type partner of CompanyModelNumberType.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CompanyModelNumberType2]);
				}
			}
	
			public CompanyModelNumberType2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

		}

		/// <summary>
		/// Customer Number
		/// </summary>
		public class CustomerNumberType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Descriptor for the customer-number wrapper.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CustomerNumberType]);
				}
			}
	
			public CustomerNumberType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Reads and writes the customer number as text. The unnamed descriptor is fetched anew
			/// on each call, so no cached state can drift from the node.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CustomerNumberType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CustomerNumberType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value);
				}
			}
	
			internal class Enumerator : EnumeratorBase
			{

				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Each inner node becomes a CustomerNumberType that shares the node with
						// the source list.
						return new CustomerNumberType((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Customer Number
		/// </summary>
		public class CustomerNumberType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Simple-type partner of CustomerNumberType, without a Value property.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CustomerNumberType2]);
				}
			}
	
			public CustomerNumberType2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

		}

		/// <summary>
		/// Your Model Number or Model Number of Company
		/// </summary>
		public class CustomerModelNumberType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Descriptor for the customer model-number wrapper. It has its own binder entry,
			/// distinct from CompanyModelNumberType even though the summaries match.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CustomerModelNumberType]);
				}
			}
	
			public CustomerModelNumberType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// String content of the customer model-number node. Its descriptor index is separate
			/// from the company model-number one, so their conversion rules can differ.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CustomerModelNumberType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CustomerModelNumberType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value);
				}
			}
	
			internal class Enumerator : EnumeratorBase
			{

				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new CustomerModelNumberType((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Your Model Number or Model Number of Company
		/// </summary>
		public class CustomerModelNumberType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Simple-type partner of CustomerModelNumberType.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CustomerModelNumberType2]);
				}
			}
	
			public CustomerModelNumberType2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

		}

		/// <summary>
		/// Primary Description
		/// </summary>
		public class DescriptionType3 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Descriptor for the primary-description wrapper.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_DescriptionType3]);
				}
			}
	
			public DescriptionType3(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Description text read and written as a string through the DescriptionType3
			/// descriptor.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value);
				}
			}
	
			internal class Enumerator : EnumeratorBase
			{

				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Gives a DescriptionType3 per enumerated node, built when Current is
						// read.
						return new DescriptionType3((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Primary Description
		/// </summary>
		public class DescriptionType4 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Simple-type partner of DescriptionType3, with no content accessor.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_DescriptionType4]);
				}
			}
	
			public DescriptionType4(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

		}

		/// <summary>
		/// Type of relationship with the Client - must be one of the codes in the codes in the RelationType enumeration.
		/// </summary>
		public class RelationTypeType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Descriptor for the relation-type wrapper, which adds enum access and an xsi:type
			/// writer like LocationTypeType.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_RelationTypeType]);
				}
			}
			
			/// <summary>
			/// Positions map straight to facets with no shift: eCLIENT is facet 0 and eSUPPLIER
			/// facet 1. Reordering members would swap the codes written.
			/// </summary>
			public enum EnumValues
			{
				eCLIENT, // CLIENT
				eSUPPLIER, // SUPPLIER
				Invalid = -1
			};
	
			public RelationTypeType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}
	
			/// <summary>
			/// Return current enum value enum.
			/// </summary>
			/// <returns>One of the following enum values: eCLIENT, eSUPPLIER</returns>
			public EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
					// The search starts at offset 0 over 2 facets, unlike LocationTypeType's 1 and
					// 9. The result is cast directly to EnumValues.
					return (EnumValues)GetEnumerationIndex(memberInfo, Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo), 0, 2);
				}
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
					// Accepts only 0 and 1. For example eSUPPLIER is 1, so facets[1].stringValue
					// is written; Invalid or any other cast integer throws
					// IndexOutOfRangeException and leaves the node unchanged.
					if ((int)value >= 0 && (int)value < 2)
						Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
	
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value);
				}
			}
	
				public void SetXsiType()
				{
					// Marks the node with xsi:type RelationType in the empty namespace, in the
					// schema-instance attribute namespace.
					Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("RelationType", ""));
				}
				
			internal class Enumerator : EnumeratorBase
			{

				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new RelationTypeType((XmlNode) InnerCurrent);
					}
				}
			}

		}

		/// <summary>
		/// Method of Valuation of Line Item - must be one of the strings in the MethodOfValuation enumation.
		/// </summary>
		public class MethodOfValuationType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Descriptor for the valuation-method wrapper, another enum-backed type with string
			/// and enum access.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_MethodOfValuationType]);
				}
			}
			
			/// <summary>
			/// Seven members mapped to facets 0 to 6 with no offset. For example eUPVS is 4, so it
			/// reads and writes facet 4.
			/// </summary>
			public enum EnumValues
			{
				eTVS, // TVS
				eCV, // CV
				eTV, // TV
				eTVI, // TVI
				eUPVS, // UPVS
				eRV, // RV
				eLR, // LR
				Invalid = -1
			};
	
			public MethodOfValuationType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}
	
			/// <summary>
			/// Return current enum value enum.
			/// </summary>
			/// <returns>One of the following enum values: eTVS, eCV, eTV, eTVI, eUPVS, eRV, eLR</returns>
			public EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
					// Offset 0 and count 7 must match the member count in EnumValues. Adding a
					// member without raising the count leaves it unreachable from the getter.
					return (EnumValues)GetEnumerationIndex(memberInfo, Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo), 0, 7);
				}
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
					// Only 0 to 6 pass. For example eLR is 6 and writes facets[6].stringValue,
					// while 7 or Invalid throws before SetValue runs.
					if ((int)value >= 0 && (int)value < 7)
						Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
	
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value);
				}
			}
	
				public void SetXsiType()
				{
					// Sets xsi:type to MethodOfValuation with an empty namespace on the wrapped
					// node.
					Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MethodOfValuation", ""));
				}
				
			internal class Enumerator : EnumeratorBase
			{

				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						return new MethodOfValuationType((XmlNode) InnerCurrent);
					}
				}
			}

		}

		/// <summary>
		/// Unit Price per Unit - must be a non-negative decimal number, max 6 decimal places.
		/// </summary>
		public class UnitPriceType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Descriptor for the unit-price wrapper. Its content is exposed as decimal rather than
			/// text.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_UnitPriceType]);
				}
			}
	
			public UnitPriceType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Decimal view of the price. This class applies no sign or scale check of its own, so
			/// any such rule comes from the conversion calls and the descriptor.
			/// </summary>
			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];
					// CastToDecimal parses the node text under the UnitPriceType descriptor. Parse
					// behaviour on empty or malformed text comes from that call.
					return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, memberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];
					// Hands the decimal to SetValue, which writes its text form into the node.
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value);
				}
			}
	
			internal class Enumerator : EnumeratorBase
			{

				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Builds a UnitPriceType per inner node, so enumerated prices come back
						// with a decimal Value.
						return new UnitPriceType((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Unit Price per Unit - must be a non-negative decimal number, max 6 decimal places.
		/// </summary>
		public class UnitPriceType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Simple-type partner of UnitPriceType, with no decimal accessor.
			/// </summary>
			new public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_UnitPriceType2]);
				}
			}
	
			public UnitPriceType2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

		}

		/// <summary>
		/// Customer reference number for duties and taxes.
		/// </summary>
		public class HTSCustomerType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Descriptor for the customer duties-and-taxes reference wrapper. This type has no
			/// simple-type partner class in this namespace.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_HTSCustomerType]);
				}
			}
	
			public HTSCustomerType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Instantiate members (elements, attributes, groups, any)
			/// </summary>
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Reference text read and written as a string through the HTSCustomerType descriptor,
			/// looked up on every access.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_HTSCustomerType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_HTSCustomerType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo, value);
				}
			}
	
			/// <summary>
			/// Typed enumerator over reference nodes. Like the others, it relies on EnumeratorBase
			/// for stepping through the inner sequence.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{

				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Wraps the inner item as an HTSCustomerType on each read. A non-XmlNode
						// item fails the cast with InvalidCastException.
						return new HTSCustomerType((XmlNode) InnerCurrent);
					}
				}
			}
		}
	}

}
