namespace XmlV2Class.Quotation
{
	public class PackageType : Altova.Xml.TypeBase
	{
		public Quotation.PackageType.MemberAttribute_Code Code;

		public Quotation.PackageType.MemberAttribute_Active Active;

		public Quotation.PackageType.MemberElement_Name Name;
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_PackageType]);
			}
		}
    

	#region Construction

		public PackageType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

	    private void instantiateMembers()
	    {
				Code = new Quotation.PackageType.MemberAttribute_Code(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PackageType_altova_Code]);
				Active = new Quotation.PackageType.MemberAttribute_Active(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PackageType_altova_Active]);
				Name = new Quotation.PackageType.MemberElement_Name(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PackageType_altova_Name]);
			}

		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PackageType", ""));
		}

		

	#endregion // Construction

	#region Enumerator

		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current { get { return new Quotation.PackageType((System.Xml.XmlNode) InnerCurrent); } }
		}

	#endregion // Enumerator


		#region MemberAttribute_Code
		/// <summary>
		/// Represents the XML Schema attribute 'Quotation.PackageType.Code'.
		/// </summary>
		public class MemberAttribute_Code
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Code(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the value of the attribute 'Quotation.PackageType.Code'. 
			/// </summary>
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

			/// <summary>
			/// Tests if attribute 'Quotation.PackageType.Code' exists.
			/// </summary>
			public bool Exists() 
			{
				return (owner.GetAttribute(info) != null);
			}

			/// <summary>
			/// Removes attribute 'Quotation.PackageType.Code'.
			/// </summary>
			public void Remove() 
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Gets a runtime type information object for <see cref="MemberAttribute_Code"/>.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		#endregion // MemberAttribute_Code

		#region MemberAttribute_Active
		/// <summary>
		/// Represents the XML Schema attribute 'Quotation.PackageType.Active'.
		/// </summary>
		public class MemberAttribute_Active
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the value of the attribute 'Quotation.PackageType.Active'. 
			/// </summary>
			public bool Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Tests if attribute 'Quotation.PackageType.Active' exists.
			/// </summary>
			public bool Exists() 
			{
				return (owner.GetAttribute(info) != null);
			}

			/// <summary>
			/// Removes attribute 'Quotation.PackageType.Active'.
			/// </summary>
			public void Remove() 
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Gets a runtime type information object for <see cref="MemberAttribute_Active"/>.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		#endregion // MemberAttribute_Active

		#region MemberElement_Name
		/// <summary>
		/// Represents the XML Schema element 'Quotation.PackageType.Name'.
		/// </summary>
		public class MemberElement_Name : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets the element 'Quotation.PackageType.Name' at a specific index.
			/// </summary>
			public Quotation.Description this[int i]
			{
				get {
					return At(i);
				}
			}

			/// <summary>
			/// Gets the element 'Quotation.PackageType.Name' at a specific index.
			/// </summary>
			public Quotation.Description At(int index)
			{
				return new Quotation.Description(owner.GetElementAt(info, index));
			}
			
			/// <summary>
			/// Gets the first element 'Quotation.PackageType.Name'.
			/// </summary>
			public Quotation.Description First
			{
				get
				{
					return new Quotation.Description(owner.GetElementFirst(info));
				}
			}
			
			/// <summary>
			/// Gets the last element 'Quotation.PackageType.Name'.
			/// </summary>
			public Quotation.Description Last
			{
				get
				{
					return new Quotation.Description(owner.GetElementLast(info));
				}
			}
			
			/// <summary>
			/// Creates a new element 'Quotation.PackageType.Name'.
			/// </summary>
			public Quotation.Description Append()
			{
				return new Quotation.Description(owner.CreateElement(info));
			}

			/// <summary>
			/// Tests if the element 'Quotation.PackageType.Name' exists.
			/// </summary>
			public bool Exists
			{
				get
				{
					return (Count > 0);
				}
			}
			
			/// <summary>
			/// Gets the number of elements 'Quotation.PackageType.Name'.
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			/// <summary>
			/// Removes all elements 'Quotation.PackageType.Name'.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			/// <summary>
			/// Removes the element at a specific index.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Gets an enumerator.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Quotation.Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Gets a runtime type information object for <see cref="MemberElement_Name"/>.
			/// </summary>
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		#endregion // MemberElement_Name

	}
}
