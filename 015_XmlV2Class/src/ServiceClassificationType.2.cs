/*
 * Wraps one XML node whose text holds one of three classification values, exposed both as an
 * EnumValues index and as the raw string. Every accessor fetches the same member descriptor from
 * the shared binder table, so the two views cannot drift apart. The nested Enumerator wraps each
 * node from an inner sequence in this class.
 */
using System;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Model_by_Customer
{
	public class ServiceClassificationType : Altova.Xml.TypeBase
	{
	

		#region Static Type Information
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_ServiceClassificationType]); }
		}

		#endregion

		#region Constructors and destructors
		public ServiceClassificationType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		#endregion //Constructors and destructors
		
		public new enum EnumValues
		{
			eTAXES,
			eFEES,
			eOTHER,
			Invalid = -1
		}

		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo memInfo = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				// The index is cast unchanged to EnumValues, so the enum order must mirror the
				// facet order, and the bound 3 must equal the named member count.
				return (EnumValues) GetEnumerationIndex(memInfo, XmlTreeOperations.CastToString(Node,memInfo), 0, 3);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memInfo = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];

				// Invalid (-1) and values above eOTHER throw; eFEES (1) writes the string held in
				// facets[1].
				if ((int) value >= 0 && (int) value < 3)
					XmlTreeOperations.SetValue(Node, memInfo, memInfo.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memInfo = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node,memInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memInfo = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memInfo, value);
			}
		}
		public void SetXsiType()
		{
			// Marks the node's type through the schema-instance namespace with the unprefixed name
			// "ServiceClassification".
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance",  new XmlQualifiedName("ServiceClassification", ""));
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				// Each read of Current creates a fresh wrapper around the inner enumerator's
				// current node.
				get {  return new ServiceClassificationType((System.Xml.XmlNode) InnerCurrent);}
			}
		}
	}
}
