/*
 * Holds an XmlNode as the FaxType2 simple type. Beyond the base constructor, the class only
 * exposes StaticInfo, which is rebuilt from the binder on each read.
 */
using Altova.TypeInfo;
using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class
{
	namespace Entity
	{
		public class FaxType2 : TypeBase
		{
			public static global::Altova.Xml.Meta.SimpleType StaticInfo
			{
				get {
					return new global::Altova.Xml.Meta.SimpleType(Entity.Entity_TypeInfo.binder.Types[Entity.Entity_TypeInfo._altova_ti_altova_FaxType2]);
				}
			}
		
			#region Constructors and Factories
		
			public FaxType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
			#endregion
		
			private void instantiateMembers()
			{
			}
			
		}
	}
}
