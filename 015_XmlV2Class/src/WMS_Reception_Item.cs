/*
 * Wraps XML nodes in typed accessors for two schema types: PaymentType, a simple type with an
 * enumeration, and Payment_Term, a complex type with four attributes. Each wrapper is built around
 * an existing XmlNode, and the constructor then calls instantiateMembers. For Payment_Term, that
 * creates one accessor per attribute, bound to the owner and to a MemberInfo from the shared
 * WMS_Reception_Item_TypeInfo.binder tables. Accessors read and write the owner's Node on every
 * call, so no attribute value is held in the wrapper.
 */
using System;
using System.Collections.Generic;
using Altova.Xml;

namespace XmlV2Class.WMS_Reception_Item
{
	#region PaymentType Class

	public class PaymentType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// eP and eC take 0 and 1 from their declaration order, and Invalid is pinned to -1 so it
		/// cannot collide with them.
		/// </summary>
		public enum EnumValues
		{
			eP,
			eC,

			Invalid = -1
		}

		/// <summary>
		/// Builds a new SimpleType on every get from the binder's type table at the PaymentType
		/// index; the new modifier hides the base member of the same name.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_PaymentType]);
			}
		}
		
		public PaymentType(System.Xml.XmlNode init) : base(init)
		{
			// A simple type has no attribute accessors, so instantiateMembers has nothing to
			// create here.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // PaymentType

	#endregion 

	
	#region Payment_Term Class

	public class Payment_Term : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_Payment_Term]);
			}
		}
		
		public Payment_Term(System.Xml.XmlNode init) : base(init)
		{
			// The four accessor fields stay null until this call, so any constructor added later
			// must also call instantiateMembers.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Each accessor gets this wrapper as owner and a MemberInfo looked up by its own
			// index, so a mismatched index would bind an accessor to a different attribute.
			Name = new MemberAttribute_Name( this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Name] );
			Description2 = new MemberAttribute_Description2( this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Description2] );
			Days = new MemberAttribute_Days( this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Days] );
			Active = new MemberAttribute_Active( this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_Payment_Term_altova_Active] );
		}

		public void SetXsiType() 
		{
			// Writes xsi:type in the XML Schema instance namespace with the unqualified type name
			// Payment_Term, marking the element explicitly as this type.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Payment_Term", ""));
		}

		/// <summary>
		/// Each item from the inner enumerator is wrapped in a fresh Payment_Term, so two passes
		/// over the same nodes yield distinct wrapper objects that share those nodes.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// The cast throws if the inner enumerator yields anything other than an
					// XmlNode.
					return new Payment_Term((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		/// <summary>
		/// These are public fields, so callers can replace an accessor; the replacement is then
		/// used in place of the bound one.
		/// </summary>
		public MemberAttribute_Name Name; 
		public MemberAttribute_Description2 Description2; 
		public MemberAttribute_Days Days; 
		public MemberAttribute_Active Active; 

		// <xs:attribute name="Name"> Property Wrapper Class 

		public class MemberAttribute_Name 
		{
				
			/// <summary>
			/// owner supplies the node and info identifies the attribute; both are fixed at
			/// construction.
			/// </summary>
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				get
				{
					// Looks up the attribute on the owner's current node and converts it to a
					// string according to info.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					// Writes straight through to the owner's node, so other wrappers around the
					// same node see the change at once.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

 
			/// <summary>
			/// Lets callers tell whether the attribute is present before reading Value, rather than
			/// relying on how the conversion treats a missing attribute.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				// Removal goes through the owner, which locates the attribute by info.
				owner.RemoveAttribute(info);
			}			

			#region MemberAttribute_Name FixedValue Members
			#endregion

		} // MemberAttribute_Name

		// <xs:attribute name="Description2"> Property Wrapper Class 

		public class MemberAttribute_Description2 
		{
				
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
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
			
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

 
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}			

			#region MemberAttribute_Description2 FixedValue Members
			#endregion

		} // MemberAttribute_Description2

		// <xs:attribute name="Days"> Property Wrapper Class 

		public class MemberAttribute_Days 
		{
				
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Days(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public decimal Value
			{
				get
				{
					// The attribute text is converted to decimal according to info, so fractional
					// day counts such as 30.5 pass through unchanged.
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

 
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}			

			#region MemberAttribute_Days FixedValue Members
			#endregion

		} // MemberAttribute_Days

		// <xs:attribute name="Active"> Property Wrapper Class 

		public class MemberAttribute_Active 
		{
				
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public bool Value
			{
				get
				{
					// The attribute text is converted to bool according to info; the setter writes
					// the bool back through SetValue.
					return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

 
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}			

			#region MemberAttribute_Active FixedValue Members
			#endregion

		} // MemberAttribute_Active
	} // Payment_Term

	#endregion 

}
