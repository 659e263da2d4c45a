/*
 * Wraps an XML node as a schema dateTime value. Value reads and writes the node through the shared
 * Quotation_TypeInfo binder's member metadata, SetXsiType marks the node with an explicit
 * xsi:type, and the nested Enumerator wraps each item of an underlying sequence.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using Altova.Types;
using System.Collections;

namespace XmlV2Class.Quotation
{
	namespace xs
	{

		///* implementation of type xs:altova_dateTimeType */ 
		public class dateTimeType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					// A new ComplexType object is built on every access from the binder's entry
					// for this type.
					return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_xs_altova_dateTimeType] );

				}
			}

			public dateTimeType( XmlNode init )
				: base(init)
			{
				// instantiateMembers has an empty body, so construction does nothing beyond the
				// base constructor.
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}



			/* add property Value */
			public Altova.Types.DateTime Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_xs_altova_dateTimeType_altova_unnamed];
					return (Altova.Types.DateTime) XmlTreeOperations.CastToDateTime( Node, mi );

				}
				set
				{
					// The setter looks up the same member entry as the getter, so reads and writes
					// share one piece of metadata.
					Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_xs_altova_dateTimeType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);

				}
			}

			public void SetXsiType()
			{
				XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance",  new System.Xml.XmlQualifiedName("dateTime", "http://www.w3.org/2001/XMLSchema"));
			}
			
			
			/* Collection enumerator class for XmlClassdateTimeType */
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner) {}
			
				/* add property Current */ 
				public override object Current
				{
			
					get
					{
						// Each read wraps the current item afresh, and a non-null item that is not
						// an XmlNode makes the cast throw InvalidCastException.
						return new dateTimeType( (XmlNode) InnerCurrent);
					}
				}
			}
			
		}

	}

}
