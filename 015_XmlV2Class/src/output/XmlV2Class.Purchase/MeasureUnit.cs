/*
 * Wraps a MeasureUnit XML node and exposes its three attributes, Name, ISOCode and Type2, through
 * small accessor objects. Each accessor holds the owning wrapper and that attribute's schema
 * member info. The constructor hands the node to TypeBase and then binds the accessors, so every
 * read or write goes straight to the underlying node rather than to stored copies. Type2 also maps
 * its text to and from an enumeration index through the type's facet list, and SetXsiType marks
 * the node with an explicit schema type.
 */
#pragma warning disable 1591

namespace XmlV2Class.Purchase_Order
{
	/// <summary>
	/// A class representing the &lt;MeasureUnit&gt; element.
	/// </summary>
	public class MeasureUnit : Altova.Xml.TypeBase
	{
		#region Attribute accessors
		/// <summary>
		/// Accessor for the Name attribute; it keeps no value of its own and works on the owner's
		/// node at each call.
		/// </summary>
		public class MemberAttribute_Name
		{
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner; this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		
			/// <summary>
			/// The getter finds the attribute on the owner's node by member info and converts it to
			/// a string, and the setter writes through the same member info, so each read reflects
			/// the node's current state.
			/// </summary>
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			/// <summary>
			/// True only when the owner returns a non-null attribute for this member info.
			/// </summary>
			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Builds a new metadata wrapper around the member info on every access.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		}
		public MemberAttribute_Name Name;
		
		/// <summary>
		/// Same pattern as MemberAttribute_Name, bound to the ISOCode member info when
		/// instantiateMembers runs.
		/// </summary>
		public class MemberAttribute_ISOCode
		{
			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner; this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		}
		public MemberAttribute_ISOCode ISOCode;
		
		/// <summary>
		/// Same value, exists and remove behaviour as the other accessors, plus an enumerated view
		/// of the attribute text.
		/// </summary>
		public class MemberAttribute_Type2
		{
			public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner; this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			/// <summary>
			/// The getter reads the attribute text and asks TypeBase for its index among facets 0
			/// to 10, then casts that index to MeasureType.EnumValues. The setter accepts only
			/// indexes 0 through 9 and writes that facet's string as the attribute text: index 3
			/// writes facets[3].stringValue, while Invalid (-1) or 10 throws
			/// IndexOutOfRangeException before the node is touched.
			/// </summary>
			public XmlV2Class.Purchase_Order.MeasureType.EnumValues EnumerationValue {
				get {
					return (XmlV2Class.Purchase_Order.MeasureType.EnumValues)GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 10); // defined in TypeBase
				}
				set {
					if ((int)value >=0 && (int)value < 10)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue); // Facets defined in TypeInfo
					else
						throw new System.IndexOutOfRangeException();
				}
			}

		}
		public MemberAttribute_Type2 Type2;
		
		#endregion

		#region Constructors

		/// <summary>
		/// Hides the base StaticInfo and returns a new ComplexType wrapper over this type's entry
		/// in the binder's type table.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_MeasureUnit]);
			}
		}
		
		// Initializing Constructor
		public MeasureUnit(System.Xml.XmlNode init) : base (init) 
		{
			// Until this runs, Name, ISOCode and Type2 are null, so any use of them in the
			// constructor has to come after it.
			instantiateMembers();
		}
		#endregion

		#region Type Cast Overloads
		/// <summary>
		/// Adapts an enumerator of XmlNode items so that each Current is a new MeasureUnit wrapper;
		/// an inner item of another type makes the cast in Current throw InvalidCastException.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}

			public override object Current {
				get {
					return new MeasureUnit((System.Xml.XmlNode)InnerCurrent);
				}
			}
		} // end of inner class "Enumerator"
		#endregion

		#region element instantiation functions
		/// <summary>
		/// Binds each accessor to this instance and to its member info, looked up by index in the
		/// binder's member table.
		/// </summary>
		private void instantiateMembers() {
			Name = new MemberAttribute_Name(this, Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
			ISOCode = new MemberAttribute_ISOCode(this, Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
			Type2 = new MemberAttribute_Type2(this, Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
		}
		#endregion

		#region GetSchemaVersion
		#endregion

		#region SetXsiType
		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace, with the qualified
		/// name MeasureUnit as its value.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type",  // setQNameAttribute
				"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MeasureUnit", ""));
		}
		#endregion
	} // end of XmlV2Class.Purchase_Order.MeasureUnit
}; // namespace 

#pragma warning restore 1591
