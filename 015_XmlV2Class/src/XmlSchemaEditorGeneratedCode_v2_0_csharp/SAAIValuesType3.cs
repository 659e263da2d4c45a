/*
 * Extends SAAIValuesType with one more attribute, Type2, which is read and written on the shared
 * Node like the other attribute accessors. The base constructor runs first, and only then does
 * instantiateMembers here create Type2, so Type2 is null for the whole of base construction.
 * Enumerator wraps each node as SAAIValuesType3, and SAAIValuesType2's SAAIValues collection uses
 * it for iteration.
 */
using System;
using System.Xml;
using Altova.Xml;
using Altova.TypeInfo;


namespace XmlV2Class.SAAI
{
	public partial class SAAIValuesType3  :  SAAIValuesType 
	{
		public SAAIValuesType3.MemberAttribute_Type2 Type2;

		/// <summary>
		/// Declared new so it hides any inherited StaticInfo and returns metadata looked up by this
		/// type's own index.
		/// </summary>
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_SAAIValuesType3]);
			}
		}

		public SAAIValuesType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Being private, it cannot replace a base method and only adds Type2 to whatever the base
		/// type sets up.
		/// </summary>
		private void instantiateMembers()
		{
			Type2 = new SAAIValuesType3.MemberAttribute_Type2(this, SAAI_TypeInfo.binder.Members[SAAI_TypeInfo._altova_mi_altova_SAAIValuesType3_altova_Type2]);
		}
		internal class Enumerator : EnumeratorBase
		{ 
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{ 
			}

			public override Object Current
			{ 
				get
				{ 
					return new SAAIValuesType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public class MemberAttribute_Type2
		{
			private TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_Type2(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{ 
					// Finds the attribute and converts it using Type2's member info; check
					// Exists() first when absence must be told apart from an empty value.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{ 
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
	}

}
