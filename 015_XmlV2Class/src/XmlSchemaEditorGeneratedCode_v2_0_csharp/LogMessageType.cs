/*
 * Wraps one XML node whose text content is limited to four enumerated values. The content can be
 * used as raw text through Value or as an EnumValues member through EnumerationValue. Both read
 * and write the same unnamed member found in SAAI_TypeInfo.binder, so a change made through one
 * shows at once through the other. Enumerator lets a sequence of such nodes be walked as
 * LogMessageType objects.
 */
using System;
using System.Xml;
using Altova.Xml;
using Altova.TypeInfo;


namespace XmlV2Class.SAAI
{
	public class LogMessageType  :  Altova.Xml.TypeBase 
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_LogMessageType]);
			}
		}

		public LogMessageType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		public LogMessageType.EnumValues EnumerationValue
		{ 
			get
			{ 
				MemberInfo info = SAAI_TypeInfo.binder.Members[SAAI_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// The facet index is cast straight to EnumValues, so the facet order must match
				// eERROR through eXML_NOT_VALID as 0 to 3.
				return (LogMessageType.EnumValues) TypeBase.GetEnumerationIndex(info, XmlTreeOperations.CastToString(Node, info),0,4);
			}
			set
			{ 
				MemberInfo info = SAAI_TypeInfo.binder.Members[SAAI_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				 // The enum number selects the facet whose text is stored: eXML_NOT_VALID (3)
				 // writes facets[3].stringValue, while Invalid (-1) throws before the node is
				 // touched.
				 if ((int) value >= 0 && (int) value < 4) XmlTreeOperations.SetValue(Node, info, info.DataType.facets[ (int) value ].stringValue);
				else throw new IndexOutOfRangeException();
			}
		}
		public string Value
		{ 
			get
			{ 
				MemberInfo info = SAAI_TypeInfo.binder.Members[SAAI_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, info);
			}
			set 
			{ 
				MemberInfo info = SAAI_TypeInfo.binder.Members[SAAI_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// Stores any string as given, with no check against the four facets.
				XmlTreeOperations.SetValue(Node, info, value);
			}
		}	
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("LogMessage", ""));
		}
		internal class Enumerator : EnumeratorBase
		{ 
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{ 
			}

			public override Object Current
			{ 
				get
				{ 
					// Each read of Current builds a new wrapper, so two reads return distinct
					// objects over the same node.
					return new LogMessageType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		public enum EnumValues  {eERROR = 0, eOK = 1, eUSER_PASSWORD_NOT_AUTHORIZED = 2, eXML_NOT_VALID = 3, Invalid = -1}

	}

}
