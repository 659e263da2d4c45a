/*
 * Presents an XmlNode's content as a decimal Value, with each get and set looking up the member
 * entry in Sales_Invoice_TypeInfo.binder; the nested Enumerator wraps the nodes of an inner
 * IEnumerator one by one.
 */
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.XPath;
using Altova.Schema;

namespace XmlV2Class.Sales_Invoice
{
	public class DedicatedTimeType3 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// A new ComplexType is built around the binder's type entry on each read.
				return new Altova.Xml.Meta.ComplexType(((Altova.Xml.Meta.ComplexType)Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_DedicatedTimeType3]));
			}
		}
		
		#region internal implementation
		public DedicatedTimeType3(XmlNode init) : base(init)
		{
			instantiateMembers();
			
		}
		
		private void instantiateMembers()
		{
		}
		#endregion internal implementation
		
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo minf = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_DedicatedTimeType3_altova_unnamed];
				// CastToDecimal converts the content using the member entry.
				return XmlTreeOperations.CastToDecimal( Node, minf );
			}
			set
			{
				Altova.TypeInfo.MemberInfo minf = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_DedicatedTimeType3_altova_unnamed];
				XmlTreeOperations.SetValue( Node, minf, value);
			}
		}
		
		#region Enumerator
		new internal class Enumerator : EnumeratorBase
		{
			public Enumerator( IEnumerator inner ) : base( inner ) {}
			public override object Current
			{
				// An inner item that is not an XmlNode makes this cast throw InvalidCastException.
				get { return new DedicatedTimeType3( (XmlNode) InnerCurrent ); }
			}
		}
		#endregion
	}
}
