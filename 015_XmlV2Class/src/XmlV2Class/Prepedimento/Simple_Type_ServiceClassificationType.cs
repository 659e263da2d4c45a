/*
 * Wraps one XML node holding a ServiceClassificationType value and offers it either as raw text
 * through Value or as an EnumValues member through EnumerationValue. Both use the same member
 * entry from the shared Prepedimento_TypeInfo binder, so they read and write the same text.
 * SetXsiType marks the node with an xsi:type attribute, and the nested Enumerator wraps each node
 * of a raw sequence.
 */
namespace XmlV2Class.Prepedimento
{
	using System;
	using Altova.Xml;
	
		
		public class ServiceClassificationType : Altova.Xml.TypeBase
		{
			
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(
														   XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Types[XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_ti_altova_ServiceClassificationType]);
				}
			}
						
			public ServiceClassificationType( System.Xml.XmlNode init ) : base( init )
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
				eTAXES = 0,
				eFEES = 1,
				eOTHER = 2,
				Invalid = -1
			}
									
					public EnumValues EnumerationValue
					{
						get
						{
						    Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
							// Passes the node's text to the base class with the bounds 0 and 3,
							// matching the three listed values, and casts the returned index to
							// EnumValues.
							return (EnumValues) GetEnumerationIndex( memberInfo, XmlTreeOperations.CastToString(this.Node, memberInfo), 0, 3 );
						}
						
						set
						{
	                        Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
							// Only 0 to 2 pass: eFEES (1) writes facets[1].stringValue, while
							// Invalid or any larger number throws IndexOutOfRangeException before
							// the node is touched.
							if(value >= 0 && value < (EnumValues) 3)
								XmlTreeOperations.SetValue(this.Node, memberInfo, memberInfo.DataType.facets[(int) value].stringValue);
							else
								throw new System.IndexOutOfRangeException();
						}
					}
					public string Value
					{
						get
						{
						    Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
							return XmlTreeOperations.CastToString(this.Node, memberInfo);
						}
						set
						{
	                        Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
							XmlTreeOperations.SetValue( this.Node, memberInfo, value );
						}
					}
							
					public void SetXsiType()
					{
						// The attribute goes in the XML Schema instance namespace and names
						// ServiceClassification with an empty namespace.
						XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ServiceClassification", ""));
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
						// Each read of Current builds a new wrapper, so two reads give distinct
						// objects over the same node.
						return new XmlV2Class.Prepedimento.ServiceClassificationType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}
}
