/*
 * Gives typed access to an XML node holding one string. The node is passed to the base class.
 * Value reads and writes through a member entry looked up in the static binder each time, so
 * nothing is stored between calls. The nested Enumerator turns every item of an inner sequence
 * into a new wrapper.
 */
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using Altova;
using Altova.Types;
using Altova.Xml;
using Altova.Xml.XSLT;
using Altova.XQuery;

namespace XmlV2Class.MaterialStructureActual
{
	public class ShortNameType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// A fresh ComplexType is built from the binder's type table on each access.
		/// </summary>
		public  static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ShortNameType]);
			}
		}
		
		
		public ShortNameType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		private void instantiateMembers()
		{
		}
		
		
		/// <summary>
		/// Both accessors fetch the same member entry; the getter uses CastToString and the setter
		/// uses SetValue.
		/// </summary>
		public string Value 
		{
			get
			{
		        Altova.TypeInfo.MemberInfo thisMember = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, thisMember);
			}
			set
			{
		        Altova.TypeInfo.MemberInfo thisMember = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
                Altova.Xml.XmlTreeOperations.SetValue(Node, thisMember, value);
			}
		}
		
		
		/// <summary>
		/// Hides the inherited Enumerator. Current casts each inner item to XmlNode
		/// (InvalidCastException otherwise) and wraps it in a new ShortNameType.
		/// </summary>
		internal new class Enumerator : Altova.Xml.EnumeratorBase
		{
            public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current 
			{
				get 
				{
                    return new ShortNameType((XmlNode)InnerCurrent);
				}
			}
		}
	}
}
