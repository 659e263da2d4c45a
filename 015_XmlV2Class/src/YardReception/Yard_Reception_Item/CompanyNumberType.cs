/*
 * Wraps one XML node whose text is a string and exposes it through a Value property. Each read or
 * write looks up the member metadata in Yard_Reception_Item_TypeInfo.binder before reading or
 * setting the node text. StaticInfo returns the type metadata, and the nested Enumerator turns
 * each node from an inner enumerator into a CompanyNumberType wrapper.
 */
using System.Xml;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Xml.Schema;
using Altova.Types;


namespace XmlV2Class.Yard_Reception_Item
{
	public class CompanyNumberType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_CompanyNumberType] ); }
		}

		// Initialize
		public CompanyNumberType( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		// Value
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed];
				// The getter and the setter use the same binder member entry, so text written
				// through Value is read back through the same metadata.
				return Altova.Xml.XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue( Node, mi, value );
			}
		}

		internal new class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner ) {}
			public override object Current
			{
				// Each read of Current builds a new wrapper, and an inner item that is not an
				// XmlNode makes the cast throw InvalidCastException.
				get { return new CompanyNumberType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

	}
}
