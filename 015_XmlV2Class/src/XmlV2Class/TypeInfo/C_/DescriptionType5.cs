/*
 * Reads and writes an XmlNode's content as a string through Value, which takes its member entry
 * from Sales_Invoice_TypeInfo.binder on each access; the nested Enumerator makes a new wrapper for
 * every node an inner IEnumerator yields.
 */
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.XPath;
using Altova.Schema;

namespace XmlV2Class.Sales_Invoice
{
	public class DescriptionType5 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(((Altova.Xml.Meta.ComplexType)Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_DescriptionType5]));
			}
		}
		
		#region internal implementation
		public DescriptionType5(XmlNode init) : base(init)
		{
			// With instantiateMembers empty, the constructor adds nothing to the base constructor.
			instantiateMembers();
			
		}
		
		private void instantiateMembers()
		{
		}
		#endregion internal implementation
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo minf = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_DescriptionType5_altova_unnamed];
				return XmlTreeOperations.CastToString( Node, minf );
			}
			set
			{
				Altova.TypeInfo.MemberInfo minf = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_DescriptionType5_altova_unnamed];
				// SetValue receives the same member entry the getter passes to CastToString.
				XmlTreeOperations.SetValue( Node, minf, value);
			}
		}
		
		#region Enumerator
		new internal class Enumerator : EnumeratorBase
		{
			public Enumerator( IEnumerator inner ) : base( inner ) {}
			public override object Current
			{
				get { return new DescriptionType5( (XmlNode) InnerCurrent ); }
			}
		}
		#endregion
	}
}
