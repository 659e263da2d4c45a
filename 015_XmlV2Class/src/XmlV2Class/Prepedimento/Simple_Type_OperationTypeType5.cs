/*
 * Wraps one XML node holding an OperationTypeType5 value and offers it either as raw text through
 * Value or as an EnumValues member through EnumerationValue. Both use the same member entry from
 * the shared Prepedimento_TypeInfo binder, so they read and write the same text. SetXsiType marks
 * the node with an xsi:type attribute, and the nested Enumerator wraps each node of a raw
 * sequence.
 */
namespace XmlV2Class.Prepedimento
{
	using System;
	using Altova.Xml;
	
		
		public class OperationTypeType5 : Altova.Xml.TypeBase
		{
			
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(
														   XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Types[XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_ti_altova_OperationTypeType5]);
				}
			}
						
			public OperationTypeType5( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}
						
			private void instantiateMembers()
			{
			}
									
			/// <summary>
			/// These numbers double as positions in the member's facet list, so their order must
			/// match the facets; Invalid is -1, outside that range.
			/// </summary>
			public enum EnumValues {
				eI = 0,
				eE = 1,
				eVN = 2,
				eCN = 3,
				eCU = 4,
				Invalid = -1
			}
									
					public EnumValues EnumerationValue
					{
						get
						{
						    Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_OperationTypeType5_altova_unnamed];
							// Passes the node's text to the base class with the bounds 0 and 5,
							// matching the five listed values, and casts the returned index to
							// EnumValues.
							return (EnumValues) GetEnumerationIndex( memberInfo, XmlTreeOperations.CastToString(this.Node, memberInfo), 0, 5 );
						}
						
						set
						{
	                        Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_OperationTypeType5_altova_unnamed];
							// Only 0 to 4 pass: eCN (3) writes facets[3].stringValue, while
							// Invalid or any other number throws IndexOutOfRangeException before
							// the node is touched.
							if(value >= 0 && value < (EnumValues) 5)
								XmlTreeOperations.SetValue(this.Node, memberInfo, memberInfo.DataType.facets[(int) value].stringValue);
							else
								throw new System.IndexOutOfRangeException();
						}
					}
					public string Value
					{
						get
						{
						    Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_OperationTypeType5_altova_unnamed];
							return XmlTreeOperations.CastToString(this.Node, memberInfo);
						}
						set
						{
	                        Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_OperationTypeType5_altova_unnamed];
							XmlTreeOperations.SetValue( this.Node, memberInfo, value );
						}
					}
							
					public void SetXsiType()
					{
						// The attribute goes in the XML Schema instance namespace and names
						// OperationType with an empty namespace.
						XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OperationType", ""));
					}
			
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
				    get
					{ 
						return new XmlV2Class.Prepedimento.OperationTypeType5((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}
}
