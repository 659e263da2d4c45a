using System.Xml;
using Altova.Xml;
using Altova.TypeInfo;

namespace XmlV2Class.InventoryAdjustment.xs
{
	///<summary>Represents the base64BinaryType element of the http://www.w3.org/2001/XMLSchema namespace.</summary>
	public class base64BinaryType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_xs_altova_base64BinaryType]);
			}
		}

		public base64BinaryType(XmlNode init) : base(init)
		{
				instantiateMembers();
		}
		private void instantiateMembers() {}


		///<summary>Value accessor. To be used only when the type is known to be xs:base64Binary.</summary>
		public byte[] Value
		{
			get
			{
				MemberInfo __memberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_xs_altova_base64BinaryType_altova_unnamed];
				return XmlTreeOperations.CastToBinary(Node, __memberInfo);
			}
			set
			{
				MemberInfo __memberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_xs_altova_base64BinaryType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, __memberInfo, value);
			}
		}

		///<summary>Sets the current node's xsi:type so that it will validate against its schema.

		///You can use this method if you are assigning an element substitute. This ensures that the XML output will contain
		///the correct element name and that the output will successfully validate against the schema.

		///</summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("base64Binary", "http://www.w3.org/2001/XMLSchema"));
		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					return new base64BinaryType( (XmlNode) InnerCurrent);
				}
			}
		}
	}
}
