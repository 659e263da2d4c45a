/*
 * Wraps XML nodes as typed objects for three schema types. Each class hands its node to TypeBase
 * and looks up its own type metadata by index in the shared binder's Types table. ShipmentDataType
 * also reads and writes the node's text through an entry in the binder's Members table. Its
 * Enumerator turns each item of an inner enumeration into a ShipmentDataType.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.Xml.XPath;
using Altova.Xml.XSLT;
using Altova.Schema;


namespace XmlV2Class
{
	namespace Transport_Document_Container
	{
		public class ShipmentDataType : TypeBase
		{

			/// <summary>
			/// Builds a new ComplexType wrapper on every access instead of caching one; the new
			/// modifier hides the StaticInfo inherited from TypeBase.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType( Transport_Document_Container.Transport_Document_Container_TypeInfo.binder.Types[ Transport_Document_Container.Transport_Document_Container_TypeInfo._altova_ti_altova_ShipmentDataType ] ); }
			}

			public ShipmentDataType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Both accessors use the same member descriptor for the type's unnamed member, so the
			/// getter's string conversion and the setter's write act on the same content of Node.
			/// </summary>
			public System.String Value
			{
				get 
				{ 
					Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_Container.Transport_Document_Container_TypeInfo.binder.Members[ Transport_Document_Container.Transport_Document_Container_TypeInfo._altova_mi_altova_ShipmentDataType_altova_unnamed ];
					return Altova.Xml.XmlTreeOperations.CastToString( Node, memberInfo);
				}
				set 
				{ 
					Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_Container.Transport_Document_Container_TypeInfo.binder.Members[ Transport_Document_Container.Transport_Document_Container_TypeInfo._altova_mi_altova_ShipmentDataType_altova_unnamed ];
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}

			internal new class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					// Throws InvalidCastException if the inner enumerator yields anything but an
					// XmlNode, and creates a fresh wrapper on each read of Current.
					get { return new ShipmentDataType( (XmlNode) InnerCurrent ); }
				}
			}
		}

		public class ShipmentDataType2 : TypeBase
		{

			/// <summary>
			/// Unlike ShipmentDataType, this type exposes SimpleType metadata and has no Value
			/// accessor.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType( Transport_Document_Container.Transport_Document_Container_TypeInfo.binder.Types[ Transport_Document_Container.Transport_Document_Container_TypeInfo._altova_ti_altova_ShipmentDataType2 ] ); }
			}

			public ShipmentDataType2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		public class EquipmentNumberType : TypeBase
		{

			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType( Transport_Document_Container.Transport_Document_Container_TypeInfo.binder.Types[ Transport_Document_Container.Transport_Document_Container_TypeInfo._altova_ti_altova_EquipmentNumberType ] ); }
			}

			public EquipmentNumberType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
	}
}
