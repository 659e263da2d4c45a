#pragma warning disable 1591

namespace XmlV2Class
{
	namespace Prepedimento
	{
		using System;
		using System.Xml;
		using System.Collections;
		using Altova.Xml;
		using Altova.Types;

		/// <summary>
		/// Represents the altova:Contribution element
		/// </summary>
	    public partial class Contribution : Altova.Xml.TypeBase
	    {
			#region c'tors

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

				public override object Current { get { return new Contribution((System.Xml.XmlNode)InnerCurrent); } }
			}

			/// <summary>
			/// StaticInfo can be used to obtain the type information for an instance
			/// derived from the Meta.Type class.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{ get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_Contribution]); } }

			public Contribution(System.Xml.XmlNode init) : base(init)
			{
                instantiateMembers();
			}
        	
			/// <summary>
			/// Instantiates the members of the class.
			/// </summary>
			private void instantiateMembers()
			{
        
                Fee2 = new MemberAttribute_Fee2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Contribution_altova_Fee2]);
                PaymentMethod = new MemberAttribute_PaymentMethod(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Contribution_altova_PaymentMethod]);
                Amount = new MemberAttribute_Amount(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Contribution_altova_Amount]);

			}

			#endregion // c'tors
			#region Attributes

                                        public MemberAttribute_Fee2 Fee2; // attribute Fee2

                                        public MemberAttribute_PaymentMethod PaymentMethod; // attribute PaymentMethod

                                        public MemberAttribute_Amount Amount; // attribute Amount

			#region Attribute wrappers
        	
			/// <summary>
			/// Provides access to the attribute Fee
			/// </summary>
			public class MemberAttribute_Fee2
            {
				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_Fee2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
                { 
					this.owner = owner;
					this.info = info;
				}

				public decimal Value
				{
					get { return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				}

				/// <summary>
				/// Returns true if the attribute exists, false otherwise.
				/// </summary>
				public bool Exists() { return owner.GetAttribute(info) != null; }

				/// <summary>
				/// Removes the attribute from the owner element node.
				/// </summary>
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				/// <summary>
				/// For enumeration types. Returns a FeesTypes.EnumValues enumerator that represents the value of the attribute. 
				/// </summary>
				public global::XmlV2Class.Prepedimento.FeesTypes.EnumValues EnumerationValue
				{
					get  { return (global::XmlV2Class.Prepedimento.FeesTypes.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 20); }
					set 
					{
						if((int)value < 0 || (int)value >= 20)
							   throw new IndexOutOfRangeException();
						XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					}
				}
        	
				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }

			};  // MemberAttribute_Fee2
        	
			/// <summary>
			/// Provides access to the attribute PaymentMethod
			/// </summary>
			public class MemberAttribute_PaymentMethod
            {
				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_PaymentMethod(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
                { 
					this.owner = owner;
					this.info = info;
				}

				public decimal Value
				{
					get { return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				}

				/// <summary>
				/// Returns true if the attribute exists, false otherwise.
				/// </summary>
				public bool Exists() { return owner.GetAttribute(info) != null; }

				/// <summary>
				/// Removes the attribute from the owner element node.
				/// </summary>
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				/// <summary>
				/// For enumeration types. Returns a PaymentMethodType.EnumValues enumerator that represents the value of the attribute. 
				/// </summary>
				public global::XmlV2Class.Prepedimento.PaymentMethodType.EnumValues EnumerationValue
				{
					get  { return (global::XmlV2Class.Prepedimento.PaymentMethodType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 19); }
					set 
					{
						if((int)value < 0 || (int)value >= 19)
							   throw new IndexOutOfRangeException();
						XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					}
				}
        	
				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }

			};  // MemberAttribute_PaymentMethod
        	
			/// <summary>
			/// Provides access to the attribute Amount
			/// </summary>
			public class MemberAttribute_Amount
            {
				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_Amount(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
                { 
					this.owner = owner;
					this.info = info;
				}

				public decimal Value
				{
					get { return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				}

				/// <summary>
				/// Returns true if the attribute exists, false otherwise.
				/// </summary>
				public bool Exists() { return owner.GetAttribute(info) != null; }

				/// <summary>
				/// Removes the attribute from the owner element node.
				/// </summary>
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }

			};  // MemberAttribute_Amount

			#endregion // Attribute wrappers

			#endregion // Attributes

            #region Elements



            #endregion // Elements
        
            #region XsiType
        
            /// <summary>
            /// Set the type for the instance to this type.
            /// </summary>
            public void SetXsiType()
            {
                Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance",
									new System.Xml.XmlQualifiedName("Contribution", ""));
            }
        
            #endregion // XsiType
        
    	};// Contribution
	} // namespace Prepedimento
} // namespace XmlV2Class
#pragma warning restore 1591
