namespace XmlV2Class.Payment_Term {
	using System;

	/// <summary>
	/// Represents the altova:Payment_Term element.
	/// </summary>
	public class Payment_Term : Altova.Xml.TypeBase {
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					return new XmlV2Class.Payment_Term.Payment_Term((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		// Element Members
		/// <summary>
		/// Gives access to multiple occurances of the Description element.
		/// </summary>
		public class MemberElement_Description2 : System.Collections.IEnumerable {
			public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner; this.info = info;
			}

			/// <summary>
			/// Gives indexed access to multiple occurrences of the Description element.
			/// </summary>
			/// <param name="i">The zero-based index</param>
			/// <returns>An Description object.</returns>
			public Description this[int i] {
				get { return this.At(i); }
			}

			/// <summary>
			/// Gives indexed access to multiple occurrences of the Description element.
			/// </summary>
			/// <param name="index">The zero-based index</param>
			/// <returns>An Description object.</returns>
			public Description At(int index) {
				return new Description(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// Retrieves the first occurance of the Description element.
			/// </summary>
			public Description First {
				get {
					return new Description(owner.GetElementFirst(info));
				}
			}


			/// <summary>
			/// Retrieves the last occurance of the Description element.
			/// </summary>
			public Description Last {
				get {
					return new Description(owner.GetElementLast(info));
				}
			}


			/// <summary>
			/// Appends a new Description object.
			/// </summary>
			/// <returns>The new Description object.</returns>
			public Description Append() {
				return new Description(owner.CreateElement(info));
			}

			/// <summary>
			/// Returns true if at least one occurrence of the Description element exists.
			/// </summary>
			public bool Exists {
				get { return Count > 0; }
			}

			/// <summary>
			/// Returns the number of Description elements.
			/// </summary>
			public int Count {
				get { return owner.CountElement(info); }
			}

			/// <summary>
			/// Removes all Description elements.
			/// </summary>
			public void Remove() {
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes the Description element at the given index.
			/// </summary>
			/// <param name="index">The zero-based index</param>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Returns an enumerator used for iterating over all Description elements.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Returns schema information about the Description element.
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}

		// Attribute Members
		/// <summary>
		/// Represents the Name attribute.
		/// </summary>
		public class MemberAttribute_Name {
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner; this.info = info;
			}
		
			/// <summary>
			/// Gets or sets the value of this attribute using the native type.
			/// </summary>
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			/// <summary>
			/// Returns true if the Name attribute exists.
			/// </summary>
			/// <returns></returns>
			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			/// <summary>
			/// Removes the Name attribute.
			/// </summary>
			/// <returns></returns>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns schema information about the Name attribute.
			/// </summary>
			/// <returns></returns>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}

		/// <summary>
		/// Represents the Days attribute.
		/// </summary>
		public class MemberAttribute_Days {
			public MemberAttribute_Days(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner; this.info = info;
			}
		
			/// <summary>
			/// Gets or sets the value of this attribute using the native type.
			/// </summary>
			public decimal Value {
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			/// <summary>
			/// Returns true if the Days attribute exists.
			/// </summary>
			/// <returns></returns>
			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			/// <summary>
			/// Removes the Days attribute.
			/// </summary>
			/// <returns></returns>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns schema information about the Days attribute.
			/// </summary>
			/// <returns></returns>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}

		/// <summary>
		/// Represents the Active attribute.
		/// </summary>
		public class MemberAttribute_Active {
			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner; this.info = info;
			}
		
			/// <summary>
			/// Gets or sets the value of this attribute using the native type.
			/// </summary>
			public bool Value {
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			/// <summary>
			/// Returns true if the Active attribute exists.
			/// </summary>
			/// <returns></returns>
			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}

			/// <summary>
			/// Removes the Active attribute.
			/// </summary>
			/// <returns></returns>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Returns schema information about the Active attribute.
			/// </summary>
			/// <returns></returns>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}

		/// <summary>
		/// Sets the xsi:type attribute for this element accordingly.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Payment_Term", ""));
		}

		/// <summary>
		/// Returns the ComplexType information for the altova:Payment_Term schema type.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_Payment_Term]);
			}
		}


		public Payment_Term(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
			Name = new MemberAttribute_Name(this, Payment_Term_TypeInfo.binder.Members[Payment_Term_TypeInfo._altova_mi_altova_Payment_Term_altova_Name]);
			Days = new MemberAttribute_Days(this, Payment_Term_TypeInfo.binder.Members[Payment_Term_TypeInfo._altova_mi_altova_Payment_Term_altova_Days]);
			Active = new MemberAttribute_Active(this, Payment_Term_TypeInfo.binder.Members[Payment_Term_TypeInfo._altova_mi_altova_Payment_Term_altova_Active]);
			Description2 = new MemberElement_Description2(this, Payment_Term_TypeInfo.binder.Members[Payment_Term_TypeInfo._altova_mi_altova_Payment_Term_altova_Description2]);
		}

		public MemberAttribute_Name Name;
		public MemberAttribute_Days Days;
		public MemberAttribute_Active Active;
		public MemberElement_Description2 Description2;
	}
}
