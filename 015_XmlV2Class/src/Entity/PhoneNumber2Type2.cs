/*
 * Holds an XmlNode as the PhoneNumber2Type2 simple type. The only member added is StaticInfo,
 * which builds a fresh SimpleType descriptor from the binder each time.
 */
using Altova.TypeInfo;
using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class
{
	namespace Entity
	{
		public class PhoneNumber2Type2 : TypeBase
		{
			public static global::Altova.Xml.Meta.SimpleType StaticInfo
			{
				get {
					return new global::Altova.Xml.Meta.SimpleType(Entity.Entity_TypeInfo.binder.Types[Entity.Entity_TypeInfo._altova_ti_altova_PhoneNumber2Type2]);
				}
			}
		
			#region Constructors and Factories
		
			public PhoneNumber2Type2(System.Xml.XmlNode init) : base(init)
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
