using System;
using System.Xml;
using System.Collections;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml;

namespace XmlV2Class
{
	namespace Purchase_Order_Item
	{
		
		// Business Entity (complexType) CommentsType3
		public class CommentsType3 : TypeBase
		{
			// read-only property to get static meta information for run-time type handling
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_CommentsType3]);
				}
			}
			
			public CommentsType3( XmlNode init ) : base( init )
			{
				instantiateMembers();
			}
			

			private void instantiateMembers()
			{
			}

			// Value property accessor
			public String Value
			{
				get {
					MemberInfo memberInfo = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set {
					MemberInfo memberInfo = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
					XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}


			// Child element accessor classes
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get {
						return new CommentsType3((XmlNode)InnerCurrent);
					}
				}
			}

		}
		
		// Business Entity (simpleType) CommentsType4
		public class CommentsType4 : TypeBase
		{
			// read-only property to get static meta information for run-time type handling
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_CommentsType4]);
				}
			}
			
			public CommentsType4( XmlNode init ) : base( init )
			{
				instantiateMembers();
			}
			

			private void instantiateMembers()
			{
			}
		}
		
		// Business Entity (complexType) EventTypeType
		public class EventTypeType : TypeBase
		{
			// enumerated value meta information
			public enum EnumValues // enumeration table for type EventTypeType
			{
				eDAILY, 
				eWEEKLY, 
				eMONTHLY, 
				Invalid = -1
			}
			// read-only property to get static meta information for run-time type handling
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_EventTypeType]);
				}
			}
			
			public EventTypeType( XmlNode init ) : base( init )
			{
				instantiateMembers();
			}
			

			private void instantiateMembers()
			{
			}
			
			// Enumerated value accessor
			public EnumValues EnumerationValue
			{
				get {
					MemberInfo memberInfo = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
					return (EnumValues)TypeBase.GetEnumerationIndex(memberInfo, XmlTreeOperations.CastToString(Node, memberInfo), 0 /* Xml value offset */, 3);
				}
				set {
					MemberInfo memberInfo = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
					if ((int)value >= 0 && (int)value < 3)
						XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
			
			// Value property accessor
			public String Value
			{
				get {
					MemberInfo memberInfo = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set {
					MemberInfo memberInfo = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}
		
		
			// convenient method for setting type of xsi type of the global element to static type
			public void SetXsiType( ) {
				XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("EventType", ""));
			}

			// Child element accessor classes
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get {
						return new EventTypeType((XmlNode)InnerCurrent);
					}
				}
			}

		}
		
		// Business Entity (complexType) LogMessageType
		public class LogMessageType : TypeBase
		{
			// enumerated value meta information
			public enum EnumValues // enumeration table for type LogMessageType
			{
				eERROR, 
				eOK, 
				eUSER_PASSWORD_NOT_AUTHORIZED, 
				eXML_NOT_VALID, 
				Invalid = -1
			}
			// read-only property to get static meta information for run-time type handling
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_LogMessageType]);
				}
			}
			
			public LogMessageType( XmlNode init ) : base( init )
			{
				instantiateMembers();
			}
			

			private void instantiateMembers()
			{
			}
			
			// Enumerated value accessor
			public EnumValues EnumerationValue
			{
				get {
					MemberInfo memberInfo = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					return (EnumValues)TypeBase.GetEnumerationIndex(memberInfo, XmlTreeOperations.CastToString(Node, memberInfo), 0 /* Xml value offset */, 4);
				}
				set {
					MemberInfo memberInfo = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					if ((int)value >= 0 && (int)value < 4)
						XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
			
			// Value property accessor
			public String Value
			{
				get {
					MemberInfo memberInfo = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set {
					MemberInfo memberInfo = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}
		
		
			// convenient method for setting type of xsi type of the global element to static type
			public void SetXsiType( ) {
				XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("LogMessage", ""));
			}

			// Child element accessor classes
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get {
						return new LogMessageType((XmlNode)InnerCurrent);
					}
				}
			}

		}
		
		// Business Entity (complexType) ServiceTypeType
		public class ServiceTypeType : TypeBase
		{
			// enumerated value meta information
			public enum EnumValues // enumeration table for type ServiceTypeType
			{
				eTRANSPORT, 
				eCUSTOMS, 
				eSTORAGE, 
				eINSURANCE, 
				eFINANCIAL, 
				eOTHER, 
				Invalid = -1
			}
			// read-only property to get static meta information for run-time type handling
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_ServiceTypeType]);
				}
			}
			
			public ServiceTypeType( XmlNode init ) : base( init )
			{
				instantiateMembers();
			}
			

			private void instantiateMembers()
			{
			}
			
			// Enumerated value accessor
			public EnumValues EnumerationValue
			{
				get {
					MemberInfo memberInfo = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
					return (EnumValues)TypeBase.GetEnumerationIndex(memberInfo, XmlTreeOperations.CastToString(Node, memberInfo), 0 /* Xml value offset */, 6);
				}
				set {
					MemberInfo memberInfo = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
					if ((int)value >= 0 && (int)value < 6)
						XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
			
			// Value property accessor
			public String Value
			{
				get {
					MemberInfo memberInfo = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set {
					MemberInfo memberInfo = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}
		
		
			// convenient method for setting type of xsi type of the global element to static type
			public void SetXsiType( ) {
				XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("ServiceType", ""));
			}

			// Child element accessor classes
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get {
						return new ServiceTypeType((XmlNode)InnerCurrent);
					}
				}
			}

		}
		
		// Business Entity (complexType) ServiceClassificationType
		public class ServiceClassificationType : TypeBase
		{
			// enumerated value meta information
			public enum EnumValues // enumeration table for type ServiceClassificationType
			{
				eTAXES, 
				eFEES, 
				eOTHER, 
				Invalid = -1
			}
			// read-only property to get static meta information for run-time type handling
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Order_Item_TypeInfo.binder.Types[Purchase_Order_Item_TypeInfo._altova_ti_altova_ServiceClassificationType]);
				}
			}
			
			public ServiceClassificationType( XmlNode init ) : base( init )
			{
				instantiateMembers();
			}
			

			private void instantiateMembers()
			{
			}
			
			// Enumerated value accessor
			public EnumValues EnumerationValue
			{
				get {
					MemberInfo memberInfo = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
					return (EnumValues)TypeBase.GetEnumerationIndex(memberInfo, XmlTreeOperations.CastToString(Node, memberInfo), 0 /* Xml value offset */, 3);
				}
				set {
					MemberInfo memberInfo = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
					if ((int)value >= 0 && (int)value < 3)
						XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
			
			// Value property accessor
			public String Value
			{
				get {
					MemberInfo memberInfo = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set {
					MemberInfo memberInfo = Purchase_Order_Item_TypeInfo.binder.Members[Purchase_Order_Item_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}
		
		
			// convenient method for setting type of xsi type of the global element to static type
			public void SetXsiType( ) {
				XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("ServiceClassification", ""));
			}

			// Child element accessor classes
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get {
						return new ServiceClassificationType((XmlNode)InnerCurrent);
					}
				}
			}

		}
	}
}
