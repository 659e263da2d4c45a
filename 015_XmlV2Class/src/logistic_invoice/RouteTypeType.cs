using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
namespace XmlV2Class.Logistic_Invoice
{
	/// <summary>
	/// Wraps a route-type XmlNode and maps its text content to one of six EnumValues through facets
	/// of the binder's member data type. EnumerationValue converts between an enum position and a
	/// facet string, and Value exposes the same content as a plain string. SetXsiType marks the
	/// node with an xsi:type of RouteType, and the nested Enumerator wraps each node of a sequence.
	/// </summary>
	public class RouteTypeType : Altova.Xml.TypeBase
	{
		
		
		/// <summary>
		/// Position order is significant: member n writes facets[n+1], so eDOOR_TO_DOOR uses
		/// facets[1] and ePORT__D__TO_DOOR uses facets[6].
		/// </summary>
		public enum EnumValues
		{
			eDOOR_TO_DOOR,
			eDOOR_TO_PORT__O_,
			eDOOR_TO_PORT__D_,
			ePORT_TO_PORT,
			ePORT__O__TO_DOOR,
			ePORT__D__TO_DOOR,
			Invalid = -1,
		}

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_RouteTypeType]);
			}
		}
		
		public RouteTypeType( XmlNode init ) : base( init )
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				// The offset 1 and count 6 mirror the setter, which reads facets 1 through 6.
				return (EnumValues)GetEnumerationIndex( memberInfo, Altova.Xml.XmlTreeOperations.CastToString( Node, memberInfo ), 1, 6 );
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				// Worked example: ePORT_TO_PORT is 3, so facets[4] is written; Invalid (-1) or any
				// integer cast outside 0 to 5 throws IndexOutOfRangeException and leaves the node
				// unchanged.
				if ((int)value >= 0 && (int)value < 6)
					Altova.Xml.XmlTreeOperations.SetValue( Node, memberInfo, memberInfo.DataType.facets[(int)value+1].stringValue );
				else
					throw new IndexOutOfRangeException();
			}
			}
		
		/// <summary>
		/// Shares the member info with EnumerationValue, but no facet check applies, so a string
		/// outside the six facets is stored as given.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString( Node, memberInfo );
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue( Node, memberInfo, value );
			}
		}
		
		
		public void SetXsiType()
		{
			// Writes the type attribute in the XML Schema instance namespace, naming RouteType
			// with an empty namespace URI.
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("RouteType", "") );
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( IEnumerator inner ) : base( inner ) {}
			/// <summary>
			/// Every read of Current builds a new RouteTypeType; an inner item that is not an
			/// XmlNode fails the cast with InvalidCastException.
			/// </summary>
			public override object Current { get { return new RouteTypeType( (XmlNode)InnerCurrent ); } }
		}
	}
}
