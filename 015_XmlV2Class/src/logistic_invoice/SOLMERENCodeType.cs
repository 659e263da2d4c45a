/*
 * Holds one XmlNode and reads or writes its content as a string, resolving member metadata from
 * Logistic_Invoice_TypeInfo.binder on every get and set instead of keeping it in a field. The
 * nested Enumerator yields a new SOLMERENCodeType over each node of an inner enumeration.
 */
using System.Xml;
using System.Collections.Generic;
using Altova;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Logistic_Invoice
{
	public class SOLMERENCodeType : Altova.Xml.TypeBase
	{
		public SOLMERENCodeType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Returns a new ComplexType each time; the new modifier hides the base property, so code
		/// that names TypeBase.StaticInfo still gets the base version.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_SOLMERENCodeType]);
			}
		}

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
			
				return XmlTreeOperations.CastToString( Node, memInfo );
			}
			
			set
			{
				Altova.TypeInfo.MemberInfo memInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
				XmlTreeOperations.SetValue( Node, memInfo, value );			
			}
			
		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new SOLMERENCodeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
