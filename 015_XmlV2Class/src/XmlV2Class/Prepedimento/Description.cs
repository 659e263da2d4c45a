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
		/// Represents the altova:Description element
		/// </summary>
	    public partial class Description : Altova.Xml.TypeBase
	    {
			#region c'tors

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

				public override object Current { get { return new Description((System.Xml.XmlNode)InnerCurrent); } }
			}

			/// <summary>
			/// StaticInfo can be used to obtain the type information for an instance
			/// derived from the Meta.Type class.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{ get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_Description]); } }

			public Description(System.Xml.XmlNode init) : base(init)
			{
                instantiateMembers();
			}
        	
			/// <summary>
			/// Instantiates the members of the class.
			/// </summary>
			private void instantiateMembers()
			{
        
                DisplayDescription = new MemberAttribute_DisplayDescription(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);
                Culture = new MemberAttribute_Culture(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_Description_altova_Culture]);

			}

			#endregion // c'tors
			#region Attributes

                                        public MemberAttribute_DisplayDescription DisplayDescription; // attribute DisplayDescription

                                        public MemberAttribute_Culture Culture; // attribute Culture

			#region Attribute wrappers
        	
			/// <summary>
			/// Provides access to the attribute DisplayDescription
			/// </summary>
			public class MemberAttribute_DisplayDescription
            {
				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_DisplayDescription(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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

			};  // MemberAttribute_DisplayDescription
        	
			/// <summary>
			/// Provides access to the attribute Culture
			/// </summary>
			public class MemberAttribute_Culture
            {
				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;

				public MemberAttribute_Culture(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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

			};  // MemberAttribute_Culture

			#endregion // Attribute wrappers

			#endregion // Attributes
        
            #region XsiType
        
            /// <summary>
            /// Set the type for the instance to this type.
            /// </summary>
            public void SetXsiType()
            {
                Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance",
									new System.Xml.XmlQualifiedName("Description", ""));
            }
        
            #endregion // XsiType
        
    	};// Description
	} // namespace Prepedimento
} // namespace XmlV2Class
#pragma warning restore 1591
