/*
 * Wraps one XML node as a string value: the node goes to the base class, and Value reads or writes
 * it through XmlTreeOperations with a member descriptor from the shared
 * Purchase_Invoice_TypeInfo.binder tables. Nothing is cached, so each access repeats the lookup.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;
using Altova.Xml;
using Altova.Types;
using Altova.Xml.XPath;
using Altova.Xml.Xsl;

namespace XmlV2Class.Purchase_Invoice
{
	///<summary>Represents the &lt;ISOCityType3&gt; element</summary>
	public class ISOCityType3 : Altova.Xml.TypeBase
	{
		///<summary>StaticInfo returns static type information</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Each read builds a new ComplexType around the binder's type entry, so two reads give
			// distinct objects.
			get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_ISOCityType3]); }
		}

		#region Constructors

		///<summary>Wraps a node in a "Type" object</summary>
		public ISOCityType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		#endregion // Constructors

		private void instantiateMembers()
		{
		}




		#region Methods

		#endregion // Methods

		#region Text value maps to Particle in an Element or Attribute

		///<summary>
		///Gets or sets the string value of this Type.
		///</summary>
		public string Value {
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
				// Uses the same descriptor as the setter, so text written through Value is read
				// back from the same member of Node.
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		#endregion

		
		#region Enumerator

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				// Each read casts the inner item to XmlNode and wraps it in a new ISOCityType3; an
				// item that is not an XmlNode makes the cast throw InvalidCastException.
				get { return new ISOCityType3((XmlNode)InnerCurrent); }
			}
		}

		#endregion

	}
}
