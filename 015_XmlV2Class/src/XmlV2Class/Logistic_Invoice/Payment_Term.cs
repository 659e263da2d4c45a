/*
 * Wraps one XML element node so its four attributes can be read, written, tested and removed as
 * typed values. The constructor hands the node to the base class and then builds one accessor
 * object per attribute, each holding this wrapper and a member descriptor taken from the shared
 * binder tables in Logistic_Invoice_TypeInfo. The accessors keep no attribute values of their own;
 * each call goes back to the owner's node, so every wrapper over the same node sees the same data.
 * The nested enumerator turns each item of a plain node sequence into a fresh wrapper.
 */
namespace XmlV2Class.Logistic_Invoice
{
	using global::System;
	using global::System.Xml;
	using global::System.Text;
	using Altova.Xml;
	using global::System.Collections;
	
	
	
	
	/// <summary>Represents element Payment_Term</summary>
	public class Payment_Term : TypeBase
	{
		/// <summary> Specifies attribute(s): Name, Description2, Days, Active </summary>
		public MemberAttribute_Name Name;
		/// <summary>
		/// Each attribute field is assigned once by instantiateMembers.
		/// </summary>
		public MemberAttribute_Description2 Description2;
		public MemberAttribute_Days Days;
		public MemberAttribute_Active Active;
		
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// A new ComplexType view is built on every get, from the binder's type table entry
				// for Payment_Term.
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_Payment_Term]);
			}
		}
		
		/// <summary>Initializes a new instance of the <c>Payment_Term</c> class.</summary>
		public Payment_Term(XmlNode init) : 
				base(init)
		{
			// The base constructor has already run, so the accessors built here capture an owner
			// that holds the node.
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			// Each accessor gets its own member descriptor; that descriptor decides which
			// attribute its calls touch.
			Name = new MemberAttribute_Name(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_Payment_Term_altova_Name]);
			Description2 = new MemberAttribute_Description2(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_Payment_Term_altova_Description2]);
			Days = new MemberAttribute_Days(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_Payment_Term_altova_Days]);
			Active = new MemberAttribute_Active(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_Payment_Term_altova_Active]);
		}
		
		public void SetXsiType()
		{
			// Writes an xsi:type attribute in the XML Schema instance namespace, naming
			// Payment_Term with no namespace, so the element declares its type to schema-aware
			// readers.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Payment_Term", ""));
		}
		
		/// <summary> Enumerator for Payment_Term </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : 
					base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// Every read of Current allocates a new wrapper; the cast throws if the inner
					// sequence yields something other than an XmlNode.
					return new Payment_Term((XmlNode)InnerCurrent);
				}
			}
		}
		
		/// <summary>Represents attribute Name</summary>
		public class MemberAttribute_Name
		{
			public MemberAttribute_Name(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get
				{
					// Finds the attribute on the owner's current node and converts it to text.
					// Call Exists first to tell a missing attribute apart from a present one.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists()
			{
				// An attribute is present exactly when the owner's lookup by descriptor returns
				// non-null.
				return !(owner.GetAttribute(info) == null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			/// <summary>
			/// The owner supplies the node for each call, and the descriptor names the attribute.
			/// </summary>
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberAttribute_Name
		
		/// <summary>Represents attribute Description2</summary>
		public class MemberAttribute_Description2
		{
			public MemberAttribute_Description2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberAttribute_Description2
		
		/// <summary>Represents attribute Days</summary>
		public class MemberAttribute_Days
		{
			public MemberAttribute_Days(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public decimal Value
			{
				get
				{
					// Days is typed decimal here, so a value such as 30 is returned as 30m, not as
					// an integer.
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberAttribute_Days
		
		/// <summary>Represents attribute Active</summary>
		public class MemberAttribute_Active
		{
			public MemberAttribute_Active(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public bool Value
			{
				get
				{
					// Active is converted to a bool through CastToBool with the same descriptor.
					return XmlTreeOperations.CastToBool(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberAttribute_Active
	}
}
