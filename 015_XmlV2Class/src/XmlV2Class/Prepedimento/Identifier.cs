/*
 * Wraps an XML node as an Identifier and gives string access to its Identifier2, Commplement1 and
 * Commplement2 attributes through nested accessor objects. The constructor runs
 * instantiateMembers, which gives each accessor this Identifier as owner and a MemberInfo from
 * Prepedimento_TypeInfo.binder. The accessors read and write owner.Node directly. Only Identifier2
 * has an enumeration view, and it is offset by one facet from its enum values.
 */
namespace XmlV2Class.Prepedimento {
	using System;
	using System.Collections;
	using System.Xml;
	using Altova.Xml;
	using Altova.Types;
	
	
	public class Identifier : TypeBase {
		/// <summary>
		/// Accessor for the Identifier2 attribute, readable as raw text through Value or as an
		/// IdentifierType2 value through EnumerationValue.
		/// </summary>
		public class MemberAttribute_Identifier2 {
			
			private TypeBase owner;
			
			private Altova.TypeInfo.MemberInfo info;
			
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			
			public void Remove() { owner.RemoveAttribute(info); }
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			
			public IdentifierType2.EnumValues EnumerationValue {
				get {
					// The facet range passed here starts at 1 and spans 148, so facet 0 is outside
					// the enumeration, and the result is cast straight to
					// IdentifierType2.EnumValues.
					return (IdentifierType2.EnumValues)GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 148);
				}
				set {
					// Enum values 0 to 147 map to facets 1 to 148: value 0 writes facets[1] and
					// value 147 writes facets[148]. Invalid (-1) or 148 and up throws
					// IndexOutOfRangeException before anything is written.
					if ((value >= 0) && ((int) value < 148))
						XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value + 1].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
			
			public MemberAttribute_Identifier2(TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
		}
		/// <summary>
		/// Accessor for the Commplement1 attribute, exposed only as a string, with no enumeration
		/// view.
		/// </summary>
		public class MemberAttribute_Commplement1 {
			
			private TypeBase owner;
			
			private Altova.TypeInfo.MemberInfo info;
			
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			
			public void Remove() { owner.RemoveAttribute(info); }
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			
			public MemberAttribute_Commplement1(TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
		}
		/// <summary>
		/// Accessor for Commplement2, the same shape as Commplement1 but bound to its own
		/// MemberInfo.
		/// </summary>
		public class MemberAttribute_Commplement2 {
			
			private TypeBase owner;
			
			private Altova.TypeInfo.MemberInfo info;
			
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			
			public void Remove() { owner.RemoveAttribute(info); }
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			
			public MemberAttribute_Commplement2(TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
		}
		
		public MemberAttribute_Identifier2 Identifier2;
		
		public MemberAttribute_Commplement1 Commplement1;
		
		public MemberAttribute_Commplement2 Commplement2;
		

		/// <summary>
		/// Wraps each item of an inner enumeration in a new Identifier; an item that is not an
		/// XmlNode makes the cast throw InvalidCastException.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase {
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current { get { return new Identifier((XmlNode) InnerCurrent); } }
		}
		
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_Identifier]);
			}
		}
		
		#region Constructors
		
		public Identifier(XmlNode init) : base(init) {
			instantiateMembers();
		}
		#endregion // Constructors
		
		#region Internal Members
		private void instantiateMembers() {
			Identifier2 = new MemberAttribute_Identifier2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Identifier_altova_Identifier2]);
			
			Commplement1 = new MemberAttribute_Commplement1(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Identifier_altova_Commplement1]);
			
			Commplement2 = new MemberAttribute_Commplement2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Identifier_altova_Commplement2]);
		}
		/// <summary>
		/// Adds an xsi:type attribute in the XML Schema instance namespace that names the
		/// unqualified type Identifier.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Identifier", ""));
		}
		#endregion // Internal Members
	}
	
}
