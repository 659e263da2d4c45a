namespace XmlV2Class.Yard_Reception {
using System;
using System.Xml;
using System.Collections;
using System.ComponentModel;

///  
///  Class representing the Package element.
///  
public class PackageType : Altova.Xml.TypeBase {
	///  
	///  Altova.Xml.Meta.ComplexType representing static (compile-time) 
	///  			type information for the class PackageType.
	///  
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_PackageType]);
		}
	}

	///  
	///  The Code attribute
	///  
	public MemberAttribute_Code Code;
	public class MemberAttribute_Code {
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_Code(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
			this.owner = owner;
			this.info = info;
		}

		public string Value {
			get { return (string)Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
		}
		public bool Exists() {
			return (owner.GetAttribute(info) != null);
		}
		public void Remove() {
			owner.RemoveAttribute(info);
		}

		public Altova.Xml.Meta.Attribute Info {
			get { return new Altova.Xml.Meta.Attribute(info); }
		}
	}

	///  
	///  The Active attribute
	///  
	public MemberAttribute_Active Active;
	public class MemberAttribute_Active {
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
			this.owner = owner;
			this.info = info;
		}

		public bool Value {
			get { return (bool)Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
		}
		public bool Exists() {
			return (owner.GetAttribute(info) != null);
		}
		public void Remove() {
			owner.RemoveAttribute(info);
		}

		public Altova.Xml.Meta.Attribute Info {
			get { return new Altova.Xml.Meta.Attribute(info); }
		}
	}

	///  
	///  The Name element
	///  
	public MemberElement_Name Name;

	///  
	///  Creates a new instance of an element/complex type using 
	///  		the init node as representation.
	///  
	public PackageType(XmlNode init) : base(init) {
		instantiateMembers();
	}
	private void instantiateMembers() 
	{
		Code = new MemberAttribute_Code(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PackageType_altova_Code]);
		Active = new MemberAttribute_Active(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PackageType_altova_Active]);
		Name = new MemberElement_Name(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PackageType_altova_Name]);
	}
	public void SetXsiType() {
		Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("PackageType", ""));
	}
	internal class Enumerator : EnumeratorBase {
		public Enumerator(IEnumerator inner) : base(inner) {}
		public override object Current {
			get { return new PackageType((XmlNode)InnerCurrent); }
		}
	}

	///  
	///  Class holding the Name elements accessible 
	///  			via IEnumerable container.
	///  
	public class MemberElement_Name : IEnumerable {
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberElement_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
			this.owner = owner;
			this.info = info;
		}

		///  
		///  Retrieves the element at specified index as Description.
		///  
		public Description this[int i] {
			get { return At(i); }
		}
		///  
		///  Retrieves the element at specified index as Description.
		///  
		public Description At(int index) {
			return new Description(owner.GetElementAt(info, index));
		}
		///  
		///  Retrieves the first element in sequence as Description.
		///  
		public Description First {
			get { return new Description(owner.GetElementFirst(info)); }
		}
		///  
		///  Retrieves the last element in sequence as Description.
		///  
		public Description Last {
			get { return new Description(owner.GetElementLast(info)); }
		}
		///  
		///  Creates a new Description element and appends it to the 
		///  			document tree.
		///  
		public Description Append() {
			return new Description(owner.CreateElement(info));
		}
		///  
		///  Returns whether this type of element already exists in owner.
		///  
		public bool Exists {
			get { return Count > 0; }
		}
		///  
		///  Retrieves the number of elements of this type in owner.
		///  
		public int Count {
			get { return owner.CountElement(info); }
		}

		///  
		///  Removes all elements of this type from 
		///  			the document tree.
		///  
		public void Remove() {
			owner.RemoveElement(info);
		}
		///  
		///  Removes the element of this type at specified index 
		///  			from the document tree.
		///  
		public void RemoveAt(int index) {
			owner.RemoveElementAt(info, index);
		}

		public IEnumerator GetEnumerator() {
			return new Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
		}

		public Altova.Xml.Meta.Element Info {
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}
}

///  
///  Class representing PackageUseType schema type.
///  
public class PackageUseType : Altova.Xml.TypeBase {
	///  
	///  Altova.Xml.Meta.SimpleType representing static (compile-time) 
	///  			type information for the class PackageUseType.
	///  
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_PackageUseType]);
		}
	}

	///  
	///  Creates a new instance of an element/complex type using 
	///  		the init node as representation.
	///  
	public PackageUseType(XmlNode init) : base(init) {
		instantiateMembers();
	}
	private void instantiateMembers() 
	{
	}
	///  
	///  Enumeration values
	///  
	public enum EnumValues {
		///  
		///  for eRESUABLE
		///  
		eRESUABLE,
		///  
		///  for eDISPOSABLE
		///  
		eDISPOSABLE,
		Invalid = -1
	}
}
}
