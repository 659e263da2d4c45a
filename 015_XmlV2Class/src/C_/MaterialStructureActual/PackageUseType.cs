/*
 * Wraps an XML node as a simple-typed value, with named values in the nested enumeration and type
 * metadata taken from a shared binder.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.MaterialStructureActual
{
	#region PackageUseType

	public class PackageUseType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each access builds a new SimpleType from the binder's type table entry at this type's
		/// index.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType((MaterialStructureActual.MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual.MaterialStructureActual_TypeInfo._altova_ti_altova_PackageUseType])); } }

		public PackageUseType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
			
		}


		private void instantiateMembers()
		{
		}


   	public enum EnumValues
   	{
		eREUSABLE,
		eDISPOSABLE,
   		/// <summary>
   		/// Implicit numbering makes eREUSABLE 0 and eDISPOSABLE 1, so -1 stays outside the named
   		/// values.
   		/// </summary>
   		Invalid = -1
		}
	}

	#endregion
}
