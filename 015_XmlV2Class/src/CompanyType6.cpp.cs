/*
 * Wraps an XML node of a company schema type whose one exposed member is the CompanyNumber
 * attribute. The constructor calls instantiateMembers, which binds a MemberAttribute_CompanyNumber
 * to this wrapper and to the attribute's binder entry. That helper reads, writes, tests and
 * removes the attribute through the owner's Node. The nested Enumerator wraps raw nodes.
 */
namespace XmlV2Class.Sales_Order_Item {
	using global::System;
	using global::System.Xml;
	using global::System.Collections;
	using global::Altova.Types;
	using global::Altova.Xml;
	using global::Altova.TypeInfo;
	
	public class CompanyType6 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType ( Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CompanyType6]);
			}
		}	
		public CompanyType6(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		/// <summary>
		/// Assigned by instantiateMembers during construction, so it is non-null once the
		/// constructor returns.
		/// </summary>
		public CompanyType6.MemberAttribute_CompanyNumber CompanyNumber;
		
		private void instantiateMembers()
		{
			CompanyNumber = new CompanyType6.MemberAttribute_CompanyNumber(this, Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CompanyType6_altova_CompanyNumber]);
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base (inner) {}
			
			public override object Current {
				get {
					return new CompanyType6((XmlNode) InnerCurrent);
				}
			}
		}
		public class MemberAttribute_CompanyNumber
		{
			private TypeBase owner;
			private MemberInfo info;
	
			public MemberAttribute_CompanyNumber(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public String Value
			{
				get {
					// Finds the attribute node on the owner first and converts that attribute
					// node, not the owner's element, to a string.
					return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue (owner.Node, info, value);
				}
			}
			public bool Exists()
			{
				return owner.GetAttribute (info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info 
			{
				get {
					return new Altova.Xml.Meta.Attribute (info);
				}
			}
		}
	}
}
