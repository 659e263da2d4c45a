/*
 * Wraps an XML node of complex type Description and exposes its DisplayDescription and Culture
 * attributes through small accessor objects. The constructor calls instantiateMembers, which binds
 * each accessor to this wrapper and to its own entry in Service_TypeInfo.binder.Members. The
 * accessors store no value of their own: every read, write, existence check and removal goes
 * through owner.Node, so they always show the current state of the XML tree. SetXsiType marks the
 * node's declared type, and the nested Enumerator turns raw nodes from another enumerator into
 * Description wrappers.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;



namespace XmlV2Class.Service
{
	///<summary>Info for type Description.</summary>
	public class Description : Altova.Xml.TypeBase
	{
		public MemberAttribute_DisplayDescription DisplayDescription;
		public MemberAttribute_Culture Culture;

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get {return new Altova.Xml.Meta.ComplexType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_Description]);}
		}
		

		public Description(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			this.DisplayDescription = new MemberAttribute_DisplayDescription(this, Service_TypeInfo.binder.Members[Service_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);
			this.Culture = new MemberAttribute_Culture(this, Service_TypeInfo.binder.Members[Service_TypeInfo._altova_mi_altova_Description_altova_Culture]);
		}

		public void SetXsiType()
		{
			// Writes xsi:type in the XMLSchema-instance namespace, with the qualified name
			// Description in the empty namespace as its value.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Description", ""));
		}

		/// <summary>
		/// Hides the base Enumerator. Current builds a new Description around the inner node on
		/// every read, so two reads give distinct wrappers over the same node.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			
			public override object Current
			{
				get
				{
					return new Description((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

		public class MemberAttribute_DisplayDescription
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_DisplayDescription(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				// Finds the attribute node that info describes, then converts it to a string using
				// the same member info.
				get {return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);}
				// Writes through the owner's node, so any other wrapper over that node sees the
				// new value.
				set {Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);}
			}

			///<summary>Checks whether this attribute exists.</summary>
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}
			
			///<summary>Removes this attribute; does not throw an exception even if the attribute doesn't exist.</summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			///<summary>Returns the Altova.Xml.Meta.Attribute object describing this attribute.</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get {return new Altova.Xml.Meta.Attribute(info);}
			}
		}
		
		public class MemberAttribute_Culture
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Culture(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get {return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);}
				set {Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);}
			}

			///<summary>Checks whether this attribute exists.</summary>
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}
			
			///<summary>Removes this attribute; does not throw an exception even if the attribute doesn't exist.</summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			///<summary>Returns the Altova.Xml.Meta.Attribute object describing this attribute.</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get {return new Altova.Xml.Meta.Attribute(info);}
			}
		}
	}
}
