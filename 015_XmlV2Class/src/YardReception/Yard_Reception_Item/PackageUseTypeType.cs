/*
 * Wraps an XML node whose text is one of the two strings listed as facets of its binder member
 * entry. It offers a raw string Value and an EnumerationValue that maps that text to and from the
 * nested EnumValues. Both properties look up the same member entry in
 * Yard_Reception_Item_TypeInfo.binder. SetXsiType stamps the node with an explicit xsi:type, and
 * the nested Enumerator wraps each node of an inner enumerator.
 */
using System;
using System.Xml;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Xml.Schema;
using Altova.Types;


namespace XmlV2Class.Yard_Reception_Item
{
	public class PackageUseTypeType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_PackageUseTypeType] ); }
		}

		// Initialize
		public PackageUseTypeType( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		// EnumerationValue
		public enum EnumValues
		{
			/// <summary>
			/// The numbers 0 and 1 serve as positions in the facet list, shifted by one, so
			/// renumbering these members changes which string is written.
			/// </summary>
			eRESUABLE = 0,
			eDISPOSABLE = 1,
			Invalid = -1
		};

		public PackageUseTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// The node text is matched against the member's facets, and the arguments 1 and 2
				// mirror the setter's offset of one and its two valid values.
				return (PackageUseTypeType.EnumValues) GetEnumerationIndex( mi, Altova.Xml.XmlTreeOperations.CastToString( Node, mi ), 1, 2 );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// Only 0 and 1 are written; Invalid (-1), or any other cast integer, throws
				// IndexOutOfRangeException before the node changes. eDISPOSABLE (1) writes
				// facets[2].
				if ( (int) value >= 0 && (int) value < 2 )
					Altova.Xml.XmlTreeOperations.SetValue( Node, mi, mi.DataType.facets[(int)(value) + 1].stringValue );
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		// Value
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// Writes the string as given, with none of the range check that EnumerationValue
				// applies.
				Altova.Xml.XmlTreeOperations.SetValue( Node, mi, value );
			}
		}
		// SetXsiType
		public void SetXsiType()
		{
			// Sets xsi:type in the XML Schema instance namespace to the unqualified name
			// PackageUseType.
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "PackageUseType", "" ) );
		}

		internal new class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner ) {}
			public override object Current
			{
				// Each read of Current builds a new wrapper, and an inner item that is not an
				// XmlNode makes the cast throw InvalidCastException.
				get { return new PackageUseTypeType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

	}
}
