namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	using System.Collections;
	using Altova.Xml;
	using Altova.Types;
	


	/// <summary>
	/// Generated from complex type "PackageType"
	/// </summary>
	public class PackageType : Altova.Xml.TypeBase
	{
	
		public MemberAttribute_Code Code;
		public MemberAttribute_Active Active;
		public MemberElement_Name Name;
	
		public static new Altova.Xml.Meta.ComplexType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.ComplexType((Altova.TypeInfo.ComplexTypeInfo)Purchase_Invoice_Service_Item.Purchase_Invoice_Service_Item_TypeInfo.binder.Types[(int)(Purchase_Invoice_Service_Item.Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_PackageType)]);
			} 
		}
		

		public PackageType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			Code = new MemberAttribute_Code(this, Purchase_Invoice_Service_Item.Purchase_Invoice_Service_Item_TypeInfo.binder.Members[(int)(Purchase_Invoice_Service_Item.Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_PackageType_altova_Code)]);
			Active = new MemberAttribute_Active(this, Purchase_Invoice_Service_Item.Purchase_Invoice_Service_Item_TypeInfo.binder.Members[(int)(Purchase_Invoice_Service_Item.Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_PackageType_altova_Active)]);
			Name = new MemberElement_Name(this, Purchase_Invoice_Service_Item.Purchase_Invoice_Service_Item_TypeInfo.binder.Members[(int)(Purchase_Invoice_Service_Item.Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_PackageType_altova_Name)]);
		}
		// Marks the instance to be serialized with xsi:type.
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PackageType", ""));
		}
	
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			
			public override object Current { get { return new PackageType((System.Xml.XmlNode)InnerCurrent); } }
		}
	
	#region Attribute accessor class MemberAttribute_Code
		public class MemberAttribute_Code
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Code(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value 
			{ 
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info 
			{ 
				get { 
					return new Altova.Xml.Meta.Attribute(info);
				} 
			}
		}
	#endregion // Attribute accessor class MemberAttribute_Code
	
	#region Attribute accessor class MemberAttribute_Active
		public class MemberAttribute_Active
		{
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Active(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public bool Value 
			{ 
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info 
			{ 
				get { 
					return new Altova.Xml.Meta.Attribute(info);
				} 
			}
		}
	#endregion // Attribute accessor class MemberAttribute_Active
	
	#region Child element accessor class MemberElement_Name
		public class MemberElement_Name : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
		
			/// <summary>
			/// Returns the node in sequence at the given index.
			/// If no node is found at the given index then this method returns a new typed wrapper
			/// around a new node that is inserted at the given index.
    		/// </summary>
    		/// <param name="i">The ordinal (0-based) position within the sequence.</param>
			public Description this[int i] { get { return At(i); } }
			
			/// <summary>
			/// Returns the node in sequence at the given index.
			/// If no node is found at the given index then this method returns a new typed wrapper
			/// around a new node that is inserted at the given index.
    		/// </summary>
    		/// <param name="index">The ordinal (0-based) position within the sequence.</param>
			public Description At(int index) 
			{
				return new Description(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// Returns the first node in sequence.
			/// If no node exists in the sequence then this method returns a new typed wrapper
			/// around a new node that is inserted in sequence.
    		/// </summary>
			public Description First 
			{ 
				get {
					return new Description(owner.GetElementFirst(info));
				} 
			}

			/// <summary>
			/// Returns the last node in sequence.
			/// If no node exists in the sequence then this method returns a new typed wrapper
			/// around a new node that is inserted in sequence.
    		/// </summary>
			public Description Last 
			{ 
				get {
					return new Description(owner.GetElementLast(info));
				} 
			}
			
			/// <summary>
			/// Inserts a new node at the end of the sequence and returns it.
    		/// </summary>
			public Description Append() 
			{
				return new Description(owner.CreateElement(info));
			}
		
			/// <summary>
			/// Indicates if at least one such element exists.
    		/// </summary>
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			
			/// <summary>
			/// Count the number of nodes in sequence.
    		/// </summary>
			public int Count 
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			
			/// <summary>
			/// Removes all the nodes in sequence.
    		/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			/// <summary>
			/// Removes the node in sequence at the given index.
    		/// </summary>
    		/// <param name="index">The ordinal (0-based) index of the node.</param>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			/// <summary>
			/// Returns the class instance that implements IEnumerator.
			/// Needed for supporting foreach statement.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Description.Enumerator(
					Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() // the strongly typed IEnumerator of the inner node list
				); 
			}
			
			public Altova.Xml.Meta.Element Info 
			{ 
				get { 
					return new Altova.Xml.Meta.Element(info);
				} 
			}

		}
	#endregion // Element accessor class MemberElement_Name
	}
}
