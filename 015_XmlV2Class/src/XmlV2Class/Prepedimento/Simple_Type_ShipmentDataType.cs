/*
 * Wraps one XML node as a ShipmentDataType value whose text is read and written through this
 * type's member entry in the shared Prepedimento_TypeInfo binder. StaticInfo exposes the binder's
 * type entry as schema metadata, and the nested Enumerator turns a sequence of raw nodes into
 * wrappers.
 */
namespace XmlV2Class.Prepedimento
{
	using Altova.Xml;
	
		
		public class ShipmentDataType : Altova.Xml.TypeBase
		{
			
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(
														   XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Types[XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_ti_altova_ShipmentDataType]);
				}
			}
						
			public ShipmentDataType( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}
						
			private void instantiateMembers()
			{
			}
						
					/// <summary>
					/// Each get and set looks the member entry up again and hands it, with the
					/// wrapped node, to XmlTreeOperations, so the value is kept only in the node's
					/// text.
					/// </summary>
					public string Value
					{
						get
						{
						    Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_ShipmentDataType_altova_unnamed];
							return XmlTreeOperations.CastToString(this.Node, memberInfo);
						}
						set
						{
	                        Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Members[XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_mi_altova_ShipmentDataType_altova_unnamed];
							XmlTreeOperations.SetValue( this.Node, memberInfo, value );
						}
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
						return new XmlV2Class.Prepedimento.ShipmentDataType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}
}
