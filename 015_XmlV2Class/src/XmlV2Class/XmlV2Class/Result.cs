namespace XmlV2Class.Payment_Term {
	/// <summary>
	/// Represents the altova:Result element.
	/// </summary>
	public class Result : Altova.Xml.TypeBase {
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					return new XmlV2Class.Payment_Term.Result((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		// Element Members
		/// <summary>
		/// Gives access to multiple occurances of the Message element.
		/// </summary>
		public class MemberElement_Message : System.Collections.IEnumerable {
			public MemberElement_Message(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner; this.info = info;
			}

			/// <summary>
			/// Gives indexed access to multiple occurrences of the Message element.
			/// </summary>
			/// <param name="i">The zero-based index</param>
			/// <returns>An LogMessageType object.</returns>
			public LogMessageType this[int i] {
				get { return this.At(i); }
			}

			/// <summary>
			/// Gives indexed access to multiple occurrences of the Message element.
			/// </summary>
			/// <param name="index">The zero-based index</param>
			/// <returns>An LogMessageType object.</returns>
			public LogMessageType At(int index) {
				return new LogMessageType(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// Retrieves the first occurance of the Message element.
			/// </summary>
			public LogMessageType First {
				get {
					return new LogMessageType(owner.GetElementFirst(info));
				}
			}


			/// <summary>
			/// Retrieves the last occurance of the Message element.
			/// </summary>
			public LogMessageType Last {
				get {
					return new LogMessageType(owner.GetElementLast(info));
				}
			}


			/// <summary>
			/// Appends a new LogMessageType object.
			/// </summary>
			/// <returns>The new LogMessageType object.</returns>
			public LogMessageType Append() {
				return new LogMessageType(owner.CreateElement(info));
			}

			/// <summary>
			/// Returns true if at least one occurrence of the Message element exists.
			/// </summary>
			public bool Exists {
				get { return Count > 0; }
			}

			/// <summary>
			/// Returns the number of Message elements.
			/// </summary>
			public int Count {
				get { return owner.CountElement(info); }
			}

			/// <summary>
			/// Removes all Message elements.
			/// </summary>
			public void Remove() {
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes the Message element at the given index.
			/// </summary>
			/// <param name="index">The zero-based index</param>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Returns an enumerator used for iterating over all Message elements.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new LogMessageType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Returns schema information about the Message element.
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}

		/// <summary>
		/// Sets the xsi:type attribute for this element accordingly.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Result", ""));
		}

		/// <summary>
		/// Returns the ComplexType information for the altova:Result schema type.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_Result]);
			}
		}


		public Result(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
			Message = new MemberElement_Message(this, Payment_Term_TypeInfo.binder.Members[Payment_Term_TypeInfo._altova_mi_altova_Result_altova_Message]);
		}

		public MemberElement_Message Message;
	}
}
