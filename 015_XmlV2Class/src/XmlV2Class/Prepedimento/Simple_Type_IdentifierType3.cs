/*
 * Wraps one XML node as an IdentifierType3 value, with StaticInfo building a new SimpleType from
 * the shared Prepedimento_TypeInfo binder on each read.
 */
namespace XmlV2Class.Prepedimento
{
	using Altova.Xml;
	
		
		public class IdentifierType3 : Altova.Xml.TypeBase
		{
			
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(
														  XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Types[XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_ti_altova_IdentifierType3]);
				}
			}
						
			public IdentifierType3( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}
						
			private void instantiateMembers()
			{
			}
									
			/// <summary>
			/// The listed values are numbered from 0; Invalid is -1, which is outside that range.
			/// </summary>
			public enum EnumValues {
				eH = 0,
				eM = 1,
				Invalid = -1
			}
									
		}
}
