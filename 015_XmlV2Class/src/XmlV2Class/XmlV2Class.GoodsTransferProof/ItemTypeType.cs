/*
 * Wraps one XmlNode whose string content is limited to a fixed list, offering raw access through
 * Value and typed access through EnumerationValue, which maps enum indexes to the member's facet
 * strings. Enumerator wraps nodes from a plain enumeration, and SetXsiType marks the node with an
 * explicit xsi:type.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

#pragma warning disable 1591

namespace XmlV2Class.GoodsTransferProof
{
	public class ItemTypeType : Altova.Xml.TypeBase
	{
		static new public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get {
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_ItemTypeType]);
			}
		}
		




		public ItemTypeType( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}





		/// <summary>
		/// The numbers are facet indexes: eP is 0 and eM is 1, matching positions in
		/// memberInfo.DataType.facets, while Invalid lies outside that range.
		/// </summary>
		public enum EnumValues : int
		{
			eP = 0,
			eM = 1,
			Invalid = -1
		}


		public EnumValues EnumerationValue
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// The content string is looked up among indexes 0 up to 2, covering both facets,
				// and the resulting index is cast straight to EnumValues.
				return (EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(memberInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo), 0, 2);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// Only 0 and 1 pass, so Invalid or any other cast integer throws
				// IndexOutOfRangeException; for example, eM gives index 1 and writes
				// facets[1].stringValue.
				if ((int)value >= 0 && (int)value < 2)
				{
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue);
				}
				else throw new System.IndexOutOfRangeException();
}
}

        public string Value
        {
            get {
                Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
                // Value reads and writes the raw string without the facet index check that
                // EnumerationValue applies.
                return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
            }
            set {
                Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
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
					return new ItemTypeType((System.Xml.XmlNode)InnerCurrent);
				}
}
}

        public void SetXsiType()
        {
            // Sets xsi:type in the XML Schema instance namespace to the qualified name ItemType
            // with an empty namespace.
            Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ItemType", ""));
        }

    }
}
