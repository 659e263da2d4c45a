/*
 * Wraps one XML node as a BLMasterType2 value; each read of StaticInfo builds a new SimpleType
 * around this type's entry in the shared Prepedimento_TypeInfo binder.
 */
namespace XmlV2Class.Prepedimento
{
	using Altova.Xml;
	
		
		public class BLMasterType2 : Altova.Xml.TypeBase
		{
			
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(
														  XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Types[XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_ti_altova_BLMasterType2]);
				}
			}
						
			public BLMasterType2( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers();
			}
						
			private void instantiateMembers()
			{
			}
						
		}
}
