/*
 * Gives decimal access to a unit-price element by wrapping its XmlNode. UnitPriceType3 reads and
 * writes the unnamed content member found in Logistic_Invoice_TypeInfo.binder and supplies an
 * enumerator adapter for node sequences. UnitPriceType4 only exposes simple-type metadata from the
 * same binder.
 */
using System.Collections;
using System.Xml;
using Altova.Xml;
namespace XmlV2Class.Logistic_Invoice
{
	public class UnitPriceType3 : Altova.Xml.TypeBase
	{
		
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// A new ComplexType on every access; static members cannot be overridden, hence
				// the new modifier.
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_UnitPriceType3]);
			}
		}
		
		public UnitPriceType3( XmlNode init ) : base( init )
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		
		/// <summary>
		/// Both accessors look up the member info on each call, so the getter's CastToDecimal and
		/// the setter's SetValue always target the same content.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal( Node, memberInfo );
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue( Node, memberInfo, value );
			}
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( IEnumerator inner ) : base( inner ) {}
			/// <summary>
			/// Wraps on demand: each read of Current casts the inner item and builds a separate
			/// UnitPriceType3.
			/// </summary>
			public override object Current { get { return new UnitPriceType3( (XmlNode)InnerCurrent ); } }
		}
	}

	public class UnitPriceType4 : Altova.Xml.TypeBase
	{
		
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// SimpleType is returned because this wrapper has no Value member.
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_UnitPriceType4]);
			}
		}
		
		public UnitPriceType4( XmlNode init ) : base( init )
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
	}
}
