/*
 * Wraps an XML node as a Fee and gives typed access to its FeeType, TaxType and valuation
 * attributes through nested accessor objects. The constructor runs instantiateMembers, which gives
 * each accessor this Fee as owner and a MemberInfo taken from Prepedimento_TypeInfo.binder. The
 * accessors read and write owner.Node through XmlTreeOperations and hold no copy of the value. The
 * enumeration views translate between facet strings and the values of FeesTypes and TaxesType.
 */
namespace XmlV2Class.Prepedimento {
	using System;
	using System.Collections;
	using System.Xml;
	using Altova.Xml;
	using Altova.Types;
	
	
	public class Fee : TypeBase {
		/// <summary>
		/// Accessor for the FeeType attribute, readable as a decimal through Value or as a
		/// FeesTypes value through EnumerationValue, both over the same attribute text.
		/// </summary>
		public class MemberAttribute_FeeType {
			
			private TypeBase owner;
			
			private Altova.TypeInfo.MemberInfo info;
			
			public decimal Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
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
			
			public FeesTypes.EnumValues EnumerationValue {
				get {
					// The attribute text and the facet range, starting at 0 and spanning 20, go to
					// GetEnumerationIndex, and its result is cast straight to
					// FeesTypes.EnumValues, whose named members are 0 to 19.
					return (FeesTypes.EnumValues)GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 20);
				}
				set {
					// Only 0 to 19 are written, as the facet string at that same index, so e4 (3)
					// writes facets[3]; Invalid (-1) or 20 and up throws IndexOutOfRangeException
					// before the node is touched.
					if ((value >= 0) && ((int) value < 20))
						XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
			
			public MemberAttribute_FeeType(TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
		}
		/// <summary>
		/// Same shape as the FeeType accessor, but its enumeration view uses TaxesType and a range
		/// of 8 facets.
		/// </summary>
		public class MemberAttribute_TaxType {
			
			private TypeBase owner;
			
			private Altova.TypeInfo.MemberInfo info;
			
			public decimal Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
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
			
			public TaxesType.EnumValues EnumerationValue {
				get {
					return (TaxesType.EnumValues)GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 8);
				}
				set {
					// Accepts 0 to 7, so 5 writes facets[5]; -1 or 8 and up throws before anything
					// is written.
					if ((value >= 0) && ((int) value < 8))
						XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
			
			public MemberAttribute_TaxType(TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
		}
		/// <summary>
		/// Accessor for the valuation attribute, exposed only as a decimal, with no enumeration
		/// view.
		/// </summary>
		public class MemberAttribute_valuation {
			
			private TypeBase owner;
			
			private Altova.TypeInfo.MemberInfo info;
			
			public decimal Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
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
			
			public MemberAttribute_valuation(TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
		}
		
		public MemberAttribute_FeeType FeeType;
		
		public MemberAttribute_TaxType TaxType;
		
		public MemberAttribute_valuation valuation;
		

		/// <summary>
		/// Wraps each item of an inner enumeration in a new Fee; an item that is not an XmlNode
		/// makes the cast throw InvalidCastException.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase {
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current { get { return new Fee((XmlNode) InnerCurrent); } }
		}
		
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_Fee]);
			}
		}
		
		#region Constructors
		
		public Fee(XmlNode init) : base(init) {
			instantiateMembers();
		}
		#endregion // Constructors
		
		#region Internal Members
		private void instantiateMembers() {
			FeeType = new MemberAttribute_FeeType(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Fee_altova_FeeType]);
			
			TaxType = new MemberAttribute_TaxType(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Fee_altova_TaxType]);
			
			valuation = new MemberAttribute_valuation(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Fee_altova_valuation]);
		}
		/// <summary>
		/// Adds an xsi:type attribute in the XML Schema instance namespace that names the
		/// unqualified type Fee.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Fee", ""));
		}
		#endregion // Internal Members
	}
	
}
