/*
 * Exposes an XmlNode's content both as a raw string Value and as an EnumValues member, whose
 * numbers double as positions in the member entry's facet list; SetXsiType adds an xsi:type
 * attribute, and the nested Enumerator wraps nodes from an inner IEnumerator.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.XPath;
using Altova.Schema;

namespace XmlV2Class.Sales_Invoice
{
	public class PackageUseTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(((Altova.Xml.Meta.ComplexType)Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_PackageUseTypeType]));
			}
		}
		
		#region internal implementation
		public PackageUseTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
			
		}
		
		private void instantiateMembers()
		{
		}
		#endregion internal implementation
		
		public PackageUseTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo minf = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// GetEnumerationIndex gets the node's string and the range 0 to 2; its int result
				// is cast straight to EnumValues.
				return (PackageUseTypeType.EnumValues)TypeBase.GetEnumerationIndex( minf, XmlTreeOperations.CastToString( Node, minf ), 0, 2 );
			}
			set
			{
				Altova.TypeInfo.MemberInfo minf = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// Only 0 and 1 pass, so Invalid (-1) or any cast number outside that range throws
				// before the node changes.
				if( (int)value < 0 || (int)value >= 2 )
					throw new System.IndexOutOfRangeException();
				// The enum number picks the facet whose string is written, e.g. eDISPOSABLE is 1
				// and writes facets[1].stringValue.
				XmlTreeOperations.SetValue( Node, minf, minf.DataType.facets[(int)value].stringValue);
			}
		}
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo minf = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString( Node, minf );
			}
			set
			{
				Altova.TypeInfo.MemberInfo minf = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				XmlTreeOperations.SetValue( Node, minf, value);
			}
		}
		
		public void SetXsiType()
		{
			// Sets xsi:type in the XML Schema instance namespace to PackageUseType with an empty
			// namespace.
			XmlTreeOperations.SetAttribute( Node, "xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName( "PackageUseType", "" ) );
		}
		#region Enumerator
		new internal class Enumerator : EnumeratorBase
		{
			public Enumerator( IEnumerator inner ) : base( inner ) {}
			public override object Current
			{
				get { return new PackageUseTypeType( (XmlNode) InnerCurrent ); }
			}
		}
		#endregion
		public enum EnumValues
		{
			/// <summary>
			/// These numbers must stay equal to the facet positions the setter indexes and the
			/// getter casts from.
			/// </summary>
			eREUSABLE = 0,
			eDISPOSABLE = 1,
			Invalid = -1
		}
	}
}
