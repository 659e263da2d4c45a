namespace XmlV2Class.Release_Order
{
	public class CompanyType2 : Altova.Xml.TypeBase
	{
		public global::XmlV2Class.Release_Order.CompanyType2.MemberAttribute_ParentCompanyNumber ParentCompanyNumber;
		public global::XmlV2Class.Release_Order.CompanyType2.MemberAttribute_CompanyNumber CompanyNumber;
		public global::XmlV2Class.Release_Order.CompanyType2.MemberElement_Location2 Location2;
		public global::XmlV2Class.Release_Order.CompanyType2.MemberElement_Log2 Log2;

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(global::XmlV2Class.Release_Order.Release_Order_TypeInfo.binder.Types[global::XmlV2Class.Release_Order.Release_Order_TypeInfo._altova_ti_altova_CompanyType2]);
			}
		}

		// Create from node (wrap)
		/// <summary>
		///  Creates a new instance.
		/// </summary>
		/// <param name="init">
		///  The <see cref="System.Xml.XmlNode"/> to wrap.
		/// </param>
		public CompanyType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		} // End node constructor

		private void instantiateMembers()
		{
			this.ParentCompanyNumber = new global::XmlV2Class.Release_Order.CompanyType2.MemberAttribute_ParentCompanyNumber(this, global::XmlV2Class.Release_Order.Release_Order_TypeInfo.binder.Members[global::XmlV2Class.Release_Order.Release_Order_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
			this.CompanyNumber = new global::XmlV2Class.Release_Order.CompanyType2.MemberAttribute_CompanyNumber(this, global::XmlV2Class.Release_Order.Release_Order_TypeInfo.binder.Members[global::XmlV2Class.Release_Order.Release_Order_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
			this.Location2 = new global::XmlV2Class.Release_Order.CompanyType2.MemberElement_Location2(this, global::XmlV2Class.Release_Order.Release_Order_TypeInfo.binder.Members[global::XmlV2Class.Release_Order.Release_Order_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2]);
			this.Log2 = new global::XmlV2Class.Release_Order.CompanyType2.MemberElement_Log2(this, global::XmlV2Class.Release_Order.Release_Order_TypeInfo.binder.Members[global::XmlV2Class.Release_Order.Release_Order_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);
		} // End instantiateMembers

		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			} // End constructor

			public override object Current
			{
				get
				{
					return new global::XmlV2Class.Release_Order.CompanyType2((System.Xml.XmlNode) this.InnerCurrent);
				}
			} // End Current
		} // End Enumerator

		public class MemberAttribute_ParentCompanyNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			// Create from owner and name
			public MemberAttribute_ParentCompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			} // End constructor

			public string Value
			{
				get
				{
					// Find and read the attribute
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info);
				} // End get

				set
				{
					// Set the value of the attribute
					Altova.Xml.XmlTreeOperations.SetValue(this.owner.Node, this.info, value);
				} // End set
			} // End Value

			// Test whether the attribute exists
			public bool Exists()
			{
				return !(this.owner.GetAttribute(this.info) == null);
			} // End Exists

			// Remove() the attribute
			public void Remove()
			{
				this.owner.RemoveAttribute(this.info);
			} // End Remove
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				} // End get
			} // End Info
		} // End MemberAttribute_ParentCompanyNumber

		public class MemberAttribute_CompanyNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			// Create from owner and name
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			} // End constructor

			public string Value
			{
				get
				{
					// Find and read the attribute
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info);
				} // End get

				set
				{
					// Set the value of the attribute
					Altova.Xml.XmlTreeOperations.SetValue(this.owner.Node, this.info, value);
				} // End set
			} // End Value

			// Test whether the attribute exists
			public bool Exists()
			{
				return !(this.owner.GetAttribute(this.info) == null);
			} // End Exists

			// Remove() the attribute
			public void Remove()
			{
				this.owner.RemoveAttribute(this.info);
			} // End Remove
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				} // End get
			} // End Info
		} // End MemberAttribute_CompanyNumber

		public class MemberElement_Location2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			// Create from owner and info
			public MemberElement_Location2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			} // End constructor

			public global::XmlV2Class.Release_Order.Location this[int i]
			{
				get
				{
					return this.At(i);
				} // End get
			} // End indexer

			// At() returns the node at position 'index'
			public global::XmlV2Class.Release_Order.Location At(int index)
			{
				// GetElementAt() returns the select element at the given index
				return new global::XmlV2Class.Release_Order.Location(this.owner.GetElementAt(this.info, index));
			} // End At

			// First() returns the first element
			public global::XmlV2Class.Release_Order.Location First
			{
				get
				{
					// GetElementFirst() returns the first element of the select type
					return new global::XmlV2Class.Release_Order.Location(this.owner.GetElementFirst(this.info));
				} // End get
			} // End First

			// Last() returns the last element
			public global::XmlV2Class.Release_Order.Location Last
			{
				get
				{
					// GetElementLast() returns the last element of the select type
					return new global::XmlV2Class.Release_Order.Location(this.owner.GetElementLast(this.info));
				} // End get
			} // End Last

			// Append a new element and return it
			public global::XmlV2Class.Release_Order.Location Append()
			{
				// CreateElement() returns a wrapped XmlNode, ready for assignment
				return new global::XmlV2Class.Release_Order.Location(this.owner.CreateElement(this.info));
			} // End Append
			public bool Exists
			{
				get
				{
					return this.Count > 0;
				} // End get
			} // End Exists

			/* Count members
			 */
			public int Count
			{
				get { return this.owner.CountElement(this.info); }
			} // End Count

			// Remove the element
			public void Remove()
			{
				this.owner.RemoveElement(this.info);
			} // End Remove
			// Remove the element at the given position
			public void RemoveAt(int index)
			{
				// RemoveElementAt() removes the element at the given position
				this.owner.RemoveElementAt(this.info, index);
			} // End RemoveAt

			// Allow a "foreach" over the elements in this group
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new global::XmlV2Class.Release_Order.Location.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator());
			} // End GetEnumerator
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(this.info);
				} // End get
			} // End Info
		} // End MemberElement_Location2

		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			// Create from owner and info
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			} // End constructor

			public global::XmlV2Class.Release_Order.Log this[int i]
			{
				get
				{
					return this.At(i);
				} // End get
			} // End indexer

			// At() returns the node at position 'index'
			public global::XmlV2Class.Release_Order.Log At(int index)
			{
				// GetElementAt() returns the select element at the given index
				return new global::XmlV2Class.Release_Order.Log(this.owner.GetElementAt(this.info, index));
			} // End At

			// First() returns the first element
			public global::XmlV2Class.Release_Order.Log First
			{
				get
				{
					// GetElementFirst() returns the first element of the select type
					return new global::XmlV2Class.Release_Order.Log(this.owner.GetElementFirst(this.info));
				} // End get
			} // End First

			// Last() returns the last element
			public global::XmlV2Class.Release_Order.Log Last
			{
				get
				{
					// GetElementLast() returns the last element of the select type
					return new global::XmlV2Class.Release_Order.Log(this.owner.GetElementLast(this.info));
				} // End get
			} // End Last

			// Append a new element and return it
			public global::XmlV2Class.Release_Order.Log Append()
			{
				// CreateElement() returns a wrapped XmlNode, ready for assignment
				return new global::XmlV2Class.Release_Order.Log(this.owner.CreateElement(this.info));
			} // End Append
			public bool Exists
			{
				get
				{
					return this.Count > 0;
				} // End get
			} // End Exists

			/* Count members
			 */
			public int Count
			{
				get { return this.owner.CountElement(this.info); }
			} // End Count

			// Remove the element
			public void Remove()
			{
				this.owner.RemoveElement(this.info);
			} // End Remove
			// Remove the element at the given position
			public void RemoveAt(int index)
			{
				// RemoveElementAt() removes the element at the given position
				this.owner.RemoveElementAt(this.info, index);
			} // End RemoveAt

			// Allow a "foreach" over the elements in this group
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new global::XmlV2Class.Release_Order.Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator());
			} // End GetEnumerator
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(this.info);
				} // End get
			} // End Info
		} // End MemberElement_Log2
	} // End CompanyType2
} // End namespace
