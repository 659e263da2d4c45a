/*
 * Wraps one XmlNode as a complex type with string content exposed through Value and schema
 * metadata through StaticInfo. Enumerator turns a plain node enumeration into typed wrappers.
 */
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

#pragma warning disable 1591

namespace XmlV2Class.GoodsTransferProof
{
	public class ProjectNameType : Altova.Xml.TypeBase
	{
		static new public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get {
				// Every read builds a new ComplexType from the binder's type table entry for this
				// type.
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_ProjectNameType]);
			}
		}
		




		public ProjectNameType( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}



        public string Value
        {
            get {
                Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
                // Getter and setter use the same member descriptor, so both go through one content
                // definition on the wrapped Node.
                return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
            }
            set {
                Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
                Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
}
}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {;}

			public override object Current
			{
				get
				{
					// A new wrapper is created on each access to Current; an inner item that is
					// not an XmlNode throws InvalidCastException.
					return new ProjectNameType((System.Xml.XmlNode)InnerCurrent);
				}
}
}
}
}
