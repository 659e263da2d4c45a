/*
 * Wraps a tax-id node as the TaxidType complex type, with its text available as Value through
 * XmlTreeOperations and the type's unnamed member. The internal Enumerator wraps each enumerated
 * XmlNode as a TaxidType.
 */
using Altova.TypeInfo;
using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class
{
	namespace Entity
	{
		public class TaxidType : TypeBase
		{
			public static global::Altova.Xml.Meta.ComplexType StaticInfo
			{
				get {
					return new global::Altova.Xml.Meta.ComplexType(Entity.Entity_TypeInfo.binder.Types[Entity.Entity_TypeInfo._altova_ti_altova_TaxidType]);
				}
			}
		
			#region Constructors and Factories
		
			public TaxidType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
			#endregion
		
			private void instantiateMembers()
			{
			}
		
			public string Value
			{
				get {
					// The member info is fetched on each call rather than stored, so a wrapper
					// holds only its Node.
					MemberInfo info = Entity.Entity_TypeInfo.binder.Members[Entity.Entity_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, info);
				}
				set {
					MemberInfo info = Entity.Entity_TypeInfo.binder.Members[Entity.Entity_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, info, value);
				}
			}
				
			#region Enumerator 
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}
		
				public override object Current {
					// Each read builds a new TaxidType around the cast node.
					get { return new TaxidType((System.Xml.XmlNode)InnerCurrent); }
				}
			}
			#endregion
			
		}
	}
}
