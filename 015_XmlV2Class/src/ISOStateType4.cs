/*
 * Wraps an XML node as a simple type with no accessors of its own.
 */
using System.Xml;
using System.Xml.Schema;
using Altova;
using Altova.Types;
using Altova.Xml;
using Altova.Xml.XSLT;
using Altova.XQuery;

namespace XmlV2Class.MaterialStructureActual
{
	public class ISOStateType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each read creates a new SimpleType around the binder's type entry.
		/// </summary>
		public  static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ISOStateType4]);
			}
		}
		
		
		public ISOStateType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		private void instantiateMembers()
		{
		}
	}
}
