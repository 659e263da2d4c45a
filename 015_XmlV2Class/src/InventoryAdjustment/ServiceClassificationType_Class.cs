using System;
using System.Xml;
using Altova.Xml;
using Altova.TypeInfo;

namespace XmlV2Class.InventoryAdjustment
{
	///<summary>Represents the ServiceClassificationType element.</summary>
	public class ServiceClassificationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_ServiceClassificationType]);
			}
		}

		public ServiceClassificationType(XmlNode init) : base(init)
		{
				instantiateMembers();
		}
		private void instantiateMembers() {}


		///<summary>Enumeration value accessor.
		///
		///Unassigned value is ServiceClassificationType.EnumValues.Invalid
		///</summary>
		public EnumValues EnumerationValue
		{
			get
			{
				MemberInfo __memberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				return (EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(__memberInfo, XmlTreeOperations.CastToString(Node, __memberInfo), 0, 3);
			}
			set
			{
				MemberInfo __memberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				if (value >= EnumValues.eTAXES && value <= EnumValues.eOTHER)
					XmlTreeOperations.SetValue(Node, __memberInfo, __memberInfo.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		///<summary>Value accessor. Can be used when an element's type is not known in advance.</summary>
		public string Value
		{
			get
			{
				MemberInfo __memberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, __memberInfo);
			}
			set
			{
				MemberInfo __memberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, __memberInfo, value);
			}
		}

		///<summary>Sets the current node's xsi:type so that it will validate against its schema.

		///You can use this method if you are assigning an element substitute. This ensures that the XML output will contain
		///the correct element name and that the output will successfully validate against the schema.

		///</summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ServiceClassification", ""));
		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					return new ServiceClassificationType( (XmlNode) InnerCurrent);
				}
			}
		}
		///<summary>Enumeration of allowed values.</summary>
		public enum EnumValues
		{
			eTAXES = 0,
			eFEES = 1,
			eOTHER = 2,
			Invalid = -1
		}
	}
}
