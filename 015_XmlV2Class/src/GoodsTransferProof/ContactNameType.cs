/*
 * Exposes the text of one ContactNameType XML node through a string Value property, reading and
 * writing it with XmlTreeOperations and the member info held in
 * GoodsTransferProof_TypeInfo.binder. StaticInfo gives the matching ComplexType descriptor, and
 * the nested Enumerator converts each XmlNode of an inner sequence into a ContactNameType when
 * Current is read.
 */
using System.Collections;
using System.Xml;
using System.CodeDom.Compiler;
using Altova.Types;
using Altova.Xml;


namespace XmlV2Class.GoodsTransferProof
{
	public class ContactNameType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get {
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_ContactNameType]);
			}
		}

		public ContactNameType(XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}

		/// <summary>
		/// Called from the constructor, but it has nothing to set up because the class defines no
		/// child members.
		/// </summary>
		private void instantiateMembers()
		{
		}
				
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo _altova_mi_altova_ContactNameType_altova_unnamed = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, _altova_mi_altova_ContactNameType_altova_unnamed);
			}
			set {
				Altova.TypeInfo.MemberInfo _altova_mi_altova_ContactNameType_altova_unnamed = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, _altova_mi_altova_ContactNameType_altova_unnamed, value);
			}
		}
				internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get {
					// Each read of Current allocates a new wrapper around the inner item.
					return new ContactNameType((XmlNode)InnerCurrent);
				}
			}
		}
	}
}
