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
		/// Represents the altova:Currency element
		/// </summary>
	    public partial class Currency : Altova.Xml.TypeBase
	    {
			#region c'tors

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

				public override object Current { get { return new Currency((System.Xml.XmlNode)InnerCurrent); } }
			}

			/// <summary>
			/// StaticInfo can be used to obtain the type information for an instance
			/// derived from the Meta.Type class.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{ get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_Currency]); } }

			public Currency(System.Xml.XmlNode init) : base(init)
			{
                instantiateMembers();
			}
        	
			/// <summary>
			/// Instantiates the members of the class.
			/// </summary>
			private void instantiateMembers()
			{
        
                Name = new MemberAttribute_Name(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Currency_altova_Name]);
                ISOCodeCountry = new MemberAttribute_ISOCodeCountry(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Currency_altova_ISOCodeCountry]);
                ISOCode = new MemberAttribute_ISOCode(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Currency_altova_ISOCode]);
                Active = new MemberAttribute_Active(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Currency_altova_Active]);
                CustomCode = new MemberAttribute_CustomCode(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Currency_altova_CustomCode]);
                Description2 = new MemberElement_Description2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Currency_altova_Description2]);

			}

			#endregion // c'tors
			#region Attributes

                                        public MemberAttribute_Name Name; // attribute Name

                                        public MemberAttribute_ISOCodeCountry ISOCodeCountry; // attribute ISOCodeCountry

                                        public MemberAttribute_ISOCode ISOCode; // attribute ISOCode

                                        public MemberAttribute_Active Active; // attribute Active

                                        public MemberAttribute_CustomCode CustomCode; // attribute CustomCode

			#region Attribute wrappers
        	
			/// <summary>
			/// Provides access to the attribute Name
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
					get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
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

			};  // MemberAttribute_Name
        	
			/// <summary>
			/// Provides access to the attribute ISOCodeCountry
			/// </summary>
			public class MemberAttribute_ISOCodeCountry
            {
				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_ISOCodeCountry(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
                { 
					this.owner = owner;
					this.info = info;
				}

				public string Value
				{
					get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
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

			};  // MemberAttribute_ISOCodeCountry
        	
			/// <summary>
			/// Provides access to the attribute ISOCode
			/// </summary>
			public class MemberAttribute_ISOCode
            {
				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
                { 
					this.owner = owner;
					this.info = info;
				}

				public string Value
				{
					get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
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

			};  // MemberAttribute_ISOCode
        	
			/// <summary>
			/// Provides access to the attribute Active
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
					get { return XmlTreeOperations.CastToBool(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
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

			};  // MemberAttribute_Active
        	
			/// <summary>
			/// Provides access to the attribute CustomCode
			/// </summary>
			public class MemberAttribute_CustomCode
            {
				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_CustomCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
                { 
					this.owner = owner;
					this.info = info;
				}

				public string Value
				{
					get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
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

			};  // MemberAttribute_CustomCode

			#endregion // Attribute wrappers

			#endregion // Attributes

            #region Elements

                                        public MemberElement_Description2 Description2; // element Description[]
        	
			/// <summary>
			/// Provides access to element Description
			/// </summary>
			public class MemberElement_Description2 : IEnumerable
            {
				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;

				public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
                { 
					this.owner = owner;
					this.info = info;
				}

				public Description this[int i] { get { return At(i); } }
                
                public Description At(int index) 
				{
					return new Description(owner.GetElementAt(info, index));
				}

				public Description First { get { return new Description(owner.GetElementFirst(info)); } }
				public Description Last { get { return new Description(owner.GetElementLast(info)); } }

				/// <summary>
				/// Appends a new element node as last child of the owner node.
				/// </summary>
				public Description Append() { return new Description(owner.CreateElement(info)); }

				/// <summary>
				/// Returns true if an element exists, false otherwise.
				/// </summary>
				public bool Exists { get { return Count > 0; } }

                /// <summary>
                /// Counts all element occurrences of Description 
                /// </summary>
				public int Count { get {
						return owner.CountElement(info);
					} 
				}

				/// <summary>
				/// Removes all element occurrences of Description.
				/// </summary>
				public void Remove()
				{
					owner.RemoveElement(info);
				}

				/// <summary>
				/// Removes the specified element occurrence of Description.
				/// </summary>
				public void RemoveAt(int index)
				{
					owner.RemoveElementAt(info, index);
				}

				/// <summary>
				/// Returns an IEnumerator instance that can be used to enumerate
				/// all element occurrences.
				/// </summary>
				public System.Collections.IEnumerator GetEnumerator()
				{
					return new Description.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}

				public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }

			};  // MemberElement_Description

			#endregion // Elements
        
            #region XsiType
        
            /// <summary>
            /// Set the type for the instance to this type.
            /// </summary>
            public void SetXsiType()
            {
                Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance",
									new System.Xml.XmlQualifiedName("Currency", ""));
            }
        
            #endregion // XsiType
        
    	};// Currency
	} // namespace Prepedimento
} // namespace XmlV2Class
#pragma warning restore 1591
