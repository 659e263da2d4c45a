/*
 * Wraps an XML node whose text content is a boolean. ActiveType reads and writes that content by
 * looking up its unnamed content member in Package_TypeInfo.binder. Its nested Enumerator turns
 * each item of an inner enumeration into a fresh ActiveType, and ActiveType2 exposes only
 * simple-type metadata.
 */
using Altova.Xml;
using System.Collections;
using System.Collections.Generic;

namespace XmlV2Class.Package
{
	///<summary>Information for content model element active</summary>
	public class ActiveType : TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// A new ComplexType wrapper is built from the binder's type table on every read,
				// and nothing is cached.
				return new Altova.Xml.Meta.ComplexType(Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_ActiveType]);
			}
		}
	
		#region Constructors
		public ActiveType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion // Constructors
	
		#region Instantiation
		private void instantiateMembers()
		{
		}
		#endregion // Instantiation
	
		#region Elements
		#endregion // Elements
	
	
		#region Attributes
		#endregion // Attributes
	
		///<summary>Provides access to the content (built-in xs:boolean)</summary>
		public bool Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo eTarget = Package_TypeInfo.binder.Members[Package_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
				// Each get repeats the member lookup, then converts the node's text to bool using
				// the metadata of the unnamed content member.
				return Altova.Xml.XmlTreeOperations.CastToBool(Node, eTarget);
			}
			set
			{
				Altova.TypeInfo.MemberInfo eTarget = Package_TypeInfo.binder.Members[Package_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, eTarget, value);
			}
		}
	
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// The cast throws InvalidCastException if the inner item is not an XmlNode,
					// and each read of Current yields a new wrapper.
					return new ActiveType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}
	
	///<summary>Information for content model element active</summary>
	public class ActiveType2 : TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_ActiveType2]);
			}
		}
	
		#region Constructors
		public ActiveType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion // Constructors
	
		#region Instantiation
		private void instantiateMembers()
		{
		}
		#endregion // Instantiation
	}
}
