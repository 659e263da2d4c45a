/*
 * Wraps an XML element and exposes two string attributes through accessor objects that read and
 * write the wrapped node on every call instead of caching. The constructor passes the node to the
 * base class, then binds each accessor to this wrapper and to its entry in the shared binder
 * member table. SetXsiType marks the element's type in the document, and the nested enumerator
 * turns a sequence of XML nodes into Description wrappers.
 */
namespace XmlV2Class.Yard_Reception
{
	using System;

	public class Description : Altova.Xml.TypeBase
	{
		#region Static
		public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_Description]); } }
		#endregion
	
		#region Constructors
		/// <summary>
		/// The base constructor must set Node before the accessors are built, because they reach
		/// the node only through this owner.
		/// </summary>
		public Description(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion
		
		public MemberAttribute_DisplayDescription DisplayDescription;
		public MemberAttribute_Culture Culture;
		private void instantiateMembers()
		{
			DisplayDescription = new MemberAttribute_DisplayDescription(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);
			Culture = new MemberAttribute_Culture(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_Description_altova_Culture]);
		}
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Description", ""));
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					// A new wrapper is built on each read, over the same node that the inner
					// enumerator yields.
					return new Description((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		public class MemberAttribute_DisplayDescription
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_DisplayDescription(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value
			{
				// The getter looks the attribute up again and converts it, so changes made through
				// another wrapper of the same node show up here.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		public class MemberAttribute_Culture
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Culture(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value
			{
				// Like DisplayDescription, this reads the live node each time, so it reflects any
				// earlier set or Remove made on that node.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
	}

}
