using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml.Meta;
namespace XmlV2Class.Transport_Document_Container.xs
{
	public class dateTimeType : Altova.Xml.TypeBase
	{
		public static ComplexType StaticInfo
		{
			get { return new ComplexType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_xs_altova_dateTimeType] ); }
		}

		public dateTimeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Member initialization for members with fixed values and default values</summary>
    	void instantiateMembers()
		{
			
    	}

		public Altova.Types.DateTime Value
		{
			get
			{
				MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_xs_altova_dateTimeType_altova_unnamed];
				return XmlTreeOperations.CastToDateTime( Node, mi );
			}
			set
			{
				MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_xs_altova_dateTimeType_altova_unnamed];
				XmlTreeOperations.SetValue( Node, mi, value );
			}
		}

		///<summary>Sets the xsi:type attribute of the XML element; for use when the actual type is a type derived from the type represented by this class</summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("dateTime", "http://www.w3.org/2001/XMLSchema") );
   		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new dateTimeType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
}
