/*
 * Binds an XmlNode to the simple type at the Int_NoType binder index. Its sole addition is
 * StaticInfo, which constructs a fresh SimpleType descriptor on every read.
 */
using Altova.TypeInfo;
using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class
{
	namespace Entity
	{
		public class Int_NoType : TypeBase
		{
			public static global::Altova.Xml.Meta.SimpleType StaticInfo
			{
				get {
					return new global::Altova.Xml.Meta.SimpleType(Entity.Entity_TypeInfo.binder.Types[Entity.Entity_TypeInfo._altova_ti_altova_Int_NoType]);
				}
			}
		
			#region Constructors and Factories
		
			public Int_NoType(System.Xml.XmlNode init) : base(init)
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
