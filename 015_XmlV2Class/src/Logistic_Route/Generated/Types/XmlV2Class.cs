/*
 * Wraps XmlNode objects from a route document in typed classes, one per schema type, so callers
 * can read and write element text through properties instead of raw DOM calls. Each wrapper passes
 * its node to Altova.Xml.TypeBase and declares no fields of its own. On each access, an accessor
 * looks up a MemberInfo in the shared Logistic_Route_TypeInfo.binder tables and hands it, with
 * Node, to XmlTreeOperations, which does the conversion and changes the tree. Every complex-type
 * class has a Value property, and four of them add an EnumValues enum that maps to facet strings
 * by position. Nested Enumerator classes turn a sequence of raw nodes into new wrapper objects.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;

namespace XmlV2Class
{
	namespace Logistic_Route
	{
		// a complex type
		public class AddressType3 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Builds a new ComplexType descriptor on every read from the binder's type table at
			/// this class's fixed index; nothing is cached, so two reads return two distinct
			/// descriptor objects.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_AddressType3 /*AddressType3*/]); }
			}
			
			/// <summary>
			/// Wraps an existing node rather than creating one; TypeBase keeps it and exposes it as
			/// Node, which every accessor of this class reads or writes.
			/// </summary>
			public AddressType3(System.Xml.XmlNode init)
				: base(init)
			{
				// Runs after the base constructor, so Node is already set when it is called.
				instantiateMembers();
			}
		
			/// <summary>
			/// Empty because the class holds no member wrapper objects, only the text accessor
			/// below.
			/// </summary>
			private void instantiateMembers()
			{
			}

			
			// abstract element Value { AddressType4 }
			public string Value
			{
				// Fetches the member descriptor for the element's text content from the shared
				// binder table on each call, then lets CastToString read that content from Node;
				// the lookup is repeated rather than stored, which keeps the wrapper free of
				// state.
				get { 
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed /*AddressType3/unnamed_1682193551*/];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				// Uses the same member index as the getter, so both address the same content;
				// conversion and the node update are left to XmlTreeOperations.SetValue.
				set { 
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed /*AddressType3/unnamed_1682193551*/];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			
			/// <summary>
			/// Adapts an enumerator of raw items into AddressType3 wrappers; everything except
			/// Current is inherited from EnumeratorBase.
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
						// Creates a new wrapper on every read of Current, so repeated reads give
						// distinct objects over the same node; the cast throws
						// InvalidCastException if the inner item is not an XmlNode.
						return new Logistic_Route.AddressType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		// simple type restriction
		public class AddressType4 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Has no value accessor of its own; string content of this restricted type is reached
			/// through AddressType3.Value.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_AddressType4 /*AddressType4*/]); }
			}
			
			public AddressType4(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
		
			private void instantiateMembers()
			{
			}

			// base or type XPathSimpleType::string
			
		}

		// a complex type
		public class ISOCountryType3 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Follows the same pattern as AddressType3: a descriptor from the binder, plus a Value
			/// bound to this type's own member index.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ISOCountryType3 /*ISOCountryType3*/]); }
			}
			
			public ISOCountryType3(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
		
			private void instantiateMembers()
			{
			}

			
			// abstract element Value { ISOCountryType4 }
			public string Value
			{
				get { 
					// The member index is specific to ISOCountryType3, so this accessor touches
					// only this type's text content in Node.
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed /*ISOCountryType3/unnamed_2513368798*/];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set { 
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed /*ISOCountryType3/unnamed_2513368798*/];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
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
						// Yields ISOCountryType3 wrappers, built fresh on each read.
						return new Logistic_Route.ISOCountryType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		// simple type restriction
		public class ISOCountryType4 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Carries only the descriptor and constructor; its values are read through
			/// ISOCountryType3.Value.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ISOCountryType4 /*ISOCountryType4*/]); }
			}
			
			public ISOCountryType4(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
		
			private void instantiateMembers()
			{
			}

			// base or type XPathSimpleType::string
			
		}

		// a complex type
		public class ISOStateType3 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ISOStateType3 /*ISOStateType3*/]); }
			}
			
			public ISOStateType3(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
		
			private void instantiateMembers()
			{
			}

			
			// abstract element Value { ISOStateType4 }
			public string Value
			{
				get { 
					// Reads the text through the ISOStateType3 member descriptor; the string comes
					// back as CastToString produces it.
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed /*ISOStateType3/unnamed_3469356975*/];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set { 
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed /*ISOStateType3/unnamed_3469356975*/];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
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
						// Wraps each inner node as ISOStateType3, casting to XmlNode first.
						return new Logistic_Route.ISOStateType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		// simple type restriction
		public class ISOStateType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ISOStateType4 /*ISOStateType4*/]); }
			}
			
			public ISOStateType4(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
		
			private void instantiateMembers()
			{
			}

			// base or type XPathSimpleType::string
			
		}

		// a complex type
		public class ISOCityType3 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ISOCityType3 /*ISOCityType3*/]); }
			}
			
			public ISOCityType3(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
		
			private void instantiateMembers()
			{
			}

			
			// abstract element Value { ISOCityType4 }
			public string Value
			{
				get { 
					// Looks up the ISOCityType3 member on every call instead of caching it, the
					// same as the other Value getters.
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed /*ISOCityType3/unnamed_2422362882*/];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set { 
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed /*ISOCityType3/unnamed_2422362882*/];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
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
						// Yields ISOCityType3 wrappers over the inner nodes.
						return new Logistic_Route.ISOCityType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		// simple type restriction
		public class ISOCityType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ISOCityType4 /*ISOCityType4*/]); }
			}
			
			public ISOCityType4(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
		
			private void instantiateMembers()
			{
			}

			// base or type XPathSimpleType::string
			
		}

		// a complex type
		public class ZIPCodeType3 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ZIPCodeType3 /*ZIPCodeType3*/]); }
			}
			
			public ZIPCodeType3(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
		
			private void instantiateMembers()
			{
			}

			
			// abstract element Value { ZIPCodeType4 }
			public string Value
			{
				get { 
					// Reads ZIP code text as a plain string, with no numeric conversion, so
					// leading zeros are passed through as CastToString returns them.
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed /*ZIPCodeType3/unnamed_1534359725*/];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set { 
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed /*ZIPCodeType3/unnamed_1534359725*/];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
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
						// Yields ZIPCodeType3 wrappers over the inner nodes.
						return new Logistic_Route.ZIPCodeType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		// simple type restriction
		public class ZIPCodeType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ZIPCodeType4 /*ZIPCodeType4*/]); }
			}
			
			public ZIPCodeType4(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
		
			private void instantiateMembers()
			{
			}

			// base or type XPathSimpleType::string
			
		}

		// a complex type
		public class LocationTypeType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Adds a typed enum view and an xsi:type setter on top of the usual string Value.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_LocationTypeType /*LocationTypeType*/]); }
			}
			
			public LocationTypeType(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
		
			private void instantiateMembers()
			{
			}

			// base or type XPathSimpleType::string
			// Existing values: 
			public enum EnumValues {
				/// <summary>
				/// Enum order follows facet order, offset by one: eFOR (0) is written from
				/// facets[1] and eCUS (8) from facets[9], because the setter adds 1 to the index.
				/// </summary>
				eFOR, // stringValue = "FOR"
				eCOM, // stringValue = "COM"
				eWDC, // stringValue = "WDC"
				eCBW, // stringValue = "CBW"
				eMIX, // stringValue = "MIX"
				eTCL, // stringValue = "TCL"
				eCLI, // stringValue = "CLI"
				eSUP, // stringValue = "SUP"
				eCUS, // stringValue = "CUS"
				/// <summary>
				/// Invalid is -1, outside the 0 to 8 range the setter accepts, so assigning it to
				/// EnumerationValue throws.
				/// </summary>
				Invalid = -1
			}
			public EnumValues EnumerationValue
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed /*LocationTypeType/unnamed_3155843001*/];
					// Reads the text as a string and asks GetEnumerationIndex to find it between
					// facet positions 1 and 9 of this member's data type; the result is cast
					// straight to EnumValues, so the enum numbering must stay in step with the
					// facet order.
					return (EnumValues)GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 1 /*facetsStart*/, 9 /*facetsEnd*/);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed /*LocationTypeType/unnamed_3155843001*/];
					// Accepts only 0 to 8 and writes the stringValue of facets[value + 1]; for
					// example eWDC (2) writes facets[3]. Invalid, or an out-of-range cast such as
					// (EnumValues)9, throws IndexOutOfRangeException before the node is touched.
					if (value >= 0 && (int)value < 9) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1 /* number of Invalid */].stringValue);
					else throw new IndexOutOfRangeException();
				}
			}

			public string Value
			{
				// Gives raw string access to the same content as EnumerationValue; this accessor
				// does no enumeration check of its own.
				get { 
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed /*LocationTypeType/unnamed_3155843001*/];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set { 
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed /*LocationTypeType/unnamed_3155843001*/];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			
			public void SetXsiType()
			{
				// Writes an xsi:type attribute in the XML Schema instance namespace whose value is
				// the name LocationType with no namespace; the value is not the wrapper's class
				// name.
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LocationType"));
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
						// Yields LocationTypeType wrappers over the inner nodes.
						return new Logistic_Route.LocationTypeType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		// a complex type
		public class DefaultType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_DefaultType /*DefaultType*/]); }
			}
			
			public DefaultType(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
		
			private void instantiateMembers()
			{
			}

			
			// abstract element Value { DefaultType2 }
			public bool Value
			{
				// Reads the content as a bool through CastToBool; how text forms map to true or
				// false is decided there.
				get { 
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed /*DefaultType/unnamed_3507639353*/];
					return Altova.Xml.XmlTreeOperations.CastToBool(Node, mi);
				}
				// Hands the bool to SetValue, which formats it for the node.
				set { 
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed /*DefaultType/unnamed_3507639353*/];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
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
						return new Logistic_Route.DefaultType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		// simple type restriction
		public class DefaultType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Backs DefaultType.Value; it has no accessors, only the descriptor and constructor.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_DefaultType2 /*DefaultType2*/]); }
			}
			
			public DefaultType2(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
		
			private void instantiateMembers()
			{
			}

			// base or type XPathSimpleType::boolean
			
		}

		// a simple type
		public class LOCODEType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// No property in this namespace reads or writes values of this type; it offers only
			/// the descriptor and the node constructor.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_LOCODEType /*LOCODEType*/]); }
			}
			
			public LOCODEType(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
		
			private void instantiateMembers()
			{
			}

			// base or type XPathSimpleType::string
			
		}

		// a simple type
		public class IATACodeType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Like LOCODEType, carries only the descriptor and constructor.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_IATACodeType /*IATACodeType*/]); }
			}
			
			public IATACodeType(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
		
			private void instantiateMembers()
			{
			}

			// base or type XPathSimpleType::string
			
		}

		// a complex type
		public class LogTextType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_LogTextType /*LogTextType*/]); }
			}
			
			public LogTextType(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
		
			private void instantiateMembers()
			{
			}

			
			// abstract element Value { LogTextType2 }
			public string Value
			{
				get { 
					// Reads free text through this type's member descriptor; an empty element
					// yields whatever CastToString returns for it.
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed /*LogTextType/unnamed_4268655339*/];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set { 
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed /*LogTextType/unnamed_4268655339*/];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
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
						// Yields LogTextType wrappers over the inner nodes.
						return new Logistic_Route.LogTextType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		// simple type restriction
		public class LogTextType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_LogTextType2 /*LogTextType2*/]); }
			}
			
			public LogTextType2(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
		
			private void instantiateMembers()
			{
			}

			// base or type XPathSimpleType::string
			
		}

		// a complex type
		public class LogMessageType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_LogMessageType /*LogMessageType*/]); }
			}
			
			public LogMessageType(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
		
			private void instantiateMembers()
			{
			}

			// base or type XPathSimpleType::string
			// Existing values: 
			public enum EnumValues {
				/// <summary>
				/// Numbered from 0 with no leading facet, so eERROR (0) maps to facets[0] and
				/// eXML_NOT_VALID (3) to facets[3].
				/// </summary>
				eERROR, // stringValue = "ERROR"
				eOK, // stringValue = "OK"
				eUSER_PASSWORD_NOT_AUTHORIZED, // stringValue = "USER_PASSWORD_NOT_AUTHORIZED"
				eXML_NOT_VALID, // stringValue = "XML_NOT_VALID"
				Invalid = -1
			}
			public EnumValues EnumerationValue
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed /*LogMessageType/unnamed_1956991599*/];
					// Searches facet positions 0 to 4 for the node's text; unlike
					// LocationTypeType, the search starts at 0.
					return (EnumValues)GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0 /*facetsStart*/, 4 /*facetsEnd*/);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed /*LogMessageType/unnamed_1956991599*/];
					// Accepts 0 to 3 and writes facets[value + 0]; for example
					// eUSER_PASSWORD_NOT_AUTHORIZED (2) writes facets[2]. Any other value throws
					// IndexOutOfRangeException.
					if (value >= 0 && (int)value < 4) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 0 /* number of Invalid */].stringValue);
					else throw new IndexOutOfRangeException();
				}
			}

			public string Value
			{
				get { 
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed /*LogMessageType/unnamed_1956991599*/];
					// Returns the raw text, which can hold a string outside the four codes;
					// EnumerationValue must then map it.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set { 
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed /*LogMessageType/unnamed_1956991599*/];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			
			public void SetXsiType()
			{
				// Writes xsi:type as the name LogMessage with no namespace, in the XML Schema
				// instance namespace.
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage"));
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
						return new Logistic_Route.LogMessageType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		// a complex type
		public class ServiceTypeType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ServiceTypeType /*ServiceTypeType*/]); }
			}
			
			public ServiceTypeType(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
		
			private void instantiateMembers()
			{
			}

			// base or type XPathSimpleType::string
			// Existing values: 
			public enum EnumValues {
				/// <summary>
				/// eTRANSPORT through eOTHER are 0 to 5 and index facets 0 to 5 directly.
				/// </summary>
				eTRANSPORT, // stringValue = "TRANSPORT"
				eCUSTOMS, // stringValue = "CUSTOMS"
				eSTORAGE, // stringValue = "STORAGE"
				eINSURANCE, // stringValue = "INSURANCE"
				eFINANCIAL, // stringValue = "FINANCIAL"
				eOTHER, // stringValue = "OTHER"
				Invalid = -1
			}
			public EnumValues EnumerationValue
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed /*ServiceTypeType/unnamed_1085150576*/];
					// Searches facet positions 0 to 6 for the current text and casts the index
					// found to EnumValues.
					return (EnumValues)GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0 /*facetsStart*/, 6 /*facetsEnd*/);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed /*ServiceTypeType/unnamed_1085150576*/];
					// The bound 6 is the member count without Invalid; eOTHER (5) writes
					// facets[5], while 6 or -1 throws IndexOutOfRangeException.
					if (value >= 0 && (int)value < 6) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 0 /* number of Invalid */].stringValue);
					else throw new IndexOutOfRangeException();
				}
			}

			public string Value
			{
				get { 
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed /*ServiceTypeType/unnamed_1085150576*/];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set { 
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed /*ServiceTypeType/unnamed_1085150576*/];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			
			public void SetXsiType()
			{
				// Writes xsi:type as the name ServiceType with no namespace.
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ServiceType"));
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
						return new Logistic_Route.ServiceTypeType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}

		// a complex type
		public class ServiceClassificationType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_ServiceClassificationType /*ServiceClassificationType*/]); }
			}
			
			public ServiceClassificationType(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
		
			private void instantiateMembers()
			{
			}

			// base or type XPathSimpleType::string
			// Existing values: 
			public enum EnumValues {
				/// <summary>
				/// eTAXES, eFEES and eOTHER are 0 to 2 and map to facets 0 to 2.
				/// </summary>
				eTAXES, // stringValue = "TAXES"
				eFEES, // stringValue = "FEES"
				eOTHER, // stringValue = "OTHER"
				Invalid = -1
			}
			public EnumValues EnumerationValue
			{
				get {
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed /*ServiceClassificationType/unnamed_623944191*/];
					// Searches facet positions 0 to 3 for the node's text.
					return (EnumValues)GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0 /*facetsStart*/, 3 /*facetsEnd*/);
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed /*ServiceClassificationType/unnamed_623944191*/];
					// Accepts 0 to 2; eFEES (1) writes facets[1], and any other value throws
					// IndexOutOfRangeException without changing Node.
					if (value >= 0 && (int)value < 3) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 0 /* number of Invalid */].stringValue);
					else throw new IndexOutOfRangeException();
				}
			}

			public string Value
			{
				get { 
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed /*ServiceClassificationType/unnamed_623944191*/];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set { 
					Altova.TypeInfo.MemberInfo mi = Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed /*ServiceClassificationType/unnamed_623944191*/];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
			
			public void SetXsiType()
			{
				// Writes xsi:type as the name ServiceClassification with no namespace.
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ServiceClassification"));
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
						// Yields ServiceClassificationType wrappers, created anew on each read of
						// Current.
						return new Logistic_Route.ServiceClassificationType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}
	}
}
