/*
 * Wraps one XML node of a simple type, offering only the node wrapper and the type's metadata,
 * with no value accessors of its own.
 */
using System.Xml;
using Altova.Xml;
using Altova.TypeInfo;


namespace XmlV2Class.SAAI
{
	public class LogTextType2  :  Altova.Xml.TypeBase 
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(SAAI_TypeInfo.binder.Types[SAAI_TypeInfo._altova_ti_altova_LogTextType2]);
			}
		}

		public LogTextType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

}
