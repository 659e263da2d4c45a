/*
 * Wraps an XML node as a simple type with no content accessor. StaticInfo builds a fresh
 * SimpleType from the binder's type table, and construction only calls an empty
 * instantiateMembers.
 */
using Altova.Xml;

namespace XmlV2Class.Package
{
	///<summary>Information for content model element code</summary>
	public class CodeType : TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_CodeType]);
			}
		}
	
		#region Constructors
		public CodeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion // Constructors
	
		#region Instantiation
		private void instantiateMembers()
		{
		}
		#endregion // Instantiation
	}
}
