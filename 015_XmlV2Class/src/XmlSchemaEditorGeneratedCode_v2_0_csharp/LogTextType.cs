/*
 * Wraps one XML node and exposes its text content as a string through Value. Each get or set goes
 * through the unnamed member from SAAI_TypeInfo.binder, with no caching. Enumerator lets a
 * sequence of such nodes be walked as LogTextType objects.
 */
using System;
using System.Xml;
using Altova.Xml;
using Altova.TypeInfo;


namespace XmlV2Class.SAAI
{
	public class LogTextType  :  Altova.Xml.TypeBase 
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_LogTextType]);
			}
		}

		public LogTextType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		public string Value
		{ 
			get
			{ 
				MemberInfo info = SAAI_TypeInfo.binder.Members[SAAI_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, info);
			}
			set 
			{ 
				MemberInfo info = SAAI_TypeInfo.binder.Members[SAAI_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				// Writes the string exactly as given, with no range or format check.
				XmlTreeOperations.SetValue(Node, info, value);
			}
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
					return new LogTextType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

}
