/*
 * Wraps an XML node for the Payment_Term complex type and gives typed access to its Name, Days and
 * Active attributes and its repeated Description2 child elements. The constructor binds one
 * accessor per member, each holding the owning wrapper and that member's binder entry. Every read
 * or write goes straight to the XML tree. Child nodes come back wrapped in new Description
 * objects, and the nested Enumerator wraps nodes as Payment_Term in the same way.
 */
using System;
using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Sales_Order
{
	public class Payment_Term : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get  
			{ 
				// A new ComplexType wrapper is built on every read from the binder's type table.
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_Payment_Term]); 
			}
		}

		public Payment_Term.MemberAttribute_Name Name;
		public Payment_Term.MemberAttribute_Days Days;
		public Payment_Term.MemberAttribute_Active Active;
		public Payment_Term.MemberElement_Description2 Description2;

		/// <summary>
		/// instantiateMembers must run here, because until it does the four member fields are null.
		/// </summary>
		public Payment_Term(System.Xml.XmlNode init) : base(init) 
		{                           
			instantiateMembers();
		}

		/// <summary>
		/// Each accessor takes its member entry by a fixed index into binder.Members. An index that
		/// did not match its member would make that accessor read and write a different member.
		/// </summary>
		void instantiateMembers()
		{   Name = new Payment_Term.MemberAttribute_Name(this, Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_Payment_Term_altova_Name]);
			Days = new Payment_Term.MemberAttribute_Days(this, Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_Payment_Term_altova_Days]);
			Active = new Payment_Term.MemberAttribute_Active(this, Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_Payment_Term_altova_Active]);
			Description2 = new Payment_Term.MemberElement_Description2(this, Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_Payment_Term_altova_Description2]);
		}

		/// <summary>
		/// Marks the node as this exact type through an xsi:type attribute in the XML Schema
		/// instance namespace, holding the unqualified name Payment_Term.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Payment_Term", ""));
		}


		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}

			public override object Current
			{
				get
				{
					// Each read builds a fresh wrapper, so two reads at the same position give
					// distinct objects over one node. The cast throws if the inner item is not an
					// XmlNode.
					return new Payment_Term((System.Xml.XmlNode)InnerCurrent); 
				}
			}
		};




		/// <summary>
		/// Accessor for the Name attribute. The owner and member entry are fixed at construction,
		/// and every member below works through them.
		/// </summary>
		public class MemberAttribute_Name
		{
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
					// The attribute is looked up on every read and converted to string using the
					// member entry.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); 
				} 
				set 
				{ 
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); 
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
                                        
			public Altova.Xml.Meta.Attribute Info 
			{
				get  
				{ 
					return new Altova.Xml.Meta.Attribute(info);
				}  
			}   
		}

		/// <summary>
		/// Same pattern as Name, but Value converts to and from decimal.
		/// </summary>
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
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); 
				} 
				set 
				{ 
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); 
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
                                        
			public Altova.Xml.Meta.Attribute Info 
			{
				get  
				{ 
					return new Altova.Xml.Meta.Attribute(info);
				}  
			}   
		}

		/// <summary>
		/// Same pattern as Name, with Value as bool.
		/// </summary>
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
					return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); 
				} 
				set 
				{ 
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); 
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
                                        
			public Altova.Xml.Meta.Attribute Info 
			{
				get  
				{ 
					return new Altova.Xml.Meta.Attribute(info);
				}  
			}   
		}

		/// <summary>
		/// List-like view over the Description2 child elements. Every member asks the owner afresh,
		/// so Count and positions reflect the tree at the moment of the call.
		/// </summary>
		public class MemberElement_Description2 : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// The indexer only forwards to At, so both behave the same for any index.
			/// </summary>
			public XmlV2Class.Sales_Order.Description this[int i] 
			{
				get { return this.At(i); }
			}


			public XmlV2Class.Sales_Order.Description At(int index)
			{
				return new XmlV2Class.Sales_Order.Description(owner.GetElementAt(info, index)); 
			}

			public XmlV2Class.Sales_Order.Description First
			{
				get  
				{  
					return new XmlV2Class.Sales_Order.Description(owner.GetElementFirst(info)); 
				}
			}

			public XmlV2Class.Sales_Order.Description Last
			{
				get  
				{
					return new XmlV2Class.Sales_Order.Description(owner.GetElementLast(info));
				}
			}

			/// <summary>
			/// Creates a new child element through the owner and returns it wrapped as Description.
			/// </summary>
			public XmlV2Class.Sales_Order.Description Append()
			{
				return new XmlV2Class.Sales_Order.Description(owner.CreateElement(info));	 
			}

			/// <summary>
			/// Derived from Count, so each read counts the children. For example, no children gives
			/// 0 and false.
			/// </summary>
			public bool Exists
			{
				get  
				{ 
					return Count > 0; 
				}
			}

			public int Count
			{
				get
				{
					return owner.CountElement(info); 
				}
			}

			/// <summary>
			/// Takes no index and acts on the member as a whole through the owner, while RemoveAt
			/// targets one position.
			/// </summary>
			public void Remove()
			{                
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// Fetches the child nodes at the moment of the call and wraps each as Description
				// through that type's Enumerator.
				return new XmlV2Class.Sales_Order.Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info 
			{
				get  
				{ 
					return new Altova.Xml.Meta.Element(info);
				} 
			}
		}
	};
}
