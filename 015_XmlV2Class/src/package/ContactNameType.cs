/*
 * Gives typed access to an XML node whose content is read and written as a single string Value.
 * There are no attributes or children to set up at construction.
 */
using System.Collections;
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Package
{
	public class ContactNameType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_ContactNameType] ); } }
		
		public ContactNameType( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Both accessors resolve the same member info from the binder on every call and go through
		/// XmlTreeOperations on Node, keeping no cached value.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberinfo = Package_TypeInfo.binder.Members[Package_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString( Node, memberinfo );
			}
			
			set
			{
				Altova.TypeInfo.MemberInfo memberinfo = Package_TypeInfo.binder.Members[Package_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue( Node, memberinfo, value );
			}
		}

		
		/// <summary>
		/// Wraps each XmlNode yielded by the inner enumerator in a fresh ContactNameType when
		/// Current is read.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner ) { }

			public override object Current { get { return new ContactNameType( (XmlNode)InnerCurrent ); } }
		};
	}
}
