/*
 * Wraps a node of the TypeOfMaterial simple type. instantiateMembers is empty because a simple
 * type has no attributes or child elements to bind.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Transport_Document_Container
{
	public class TypeOfMaterial : Altova.Xml.TypeBase
	{
		#region Base XML class

		public TypeOfMaterial(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_TypeOfMaterial]); } }
		#endregion

		/// <summary>
		/// Ordinals run from 0 to 5, with Invalid at -1.
		/// </summary>
		public enum EnumValues {
			eFERT = 0,
			eHALB = 1,
			eZERS = 2,
			eZFHM = 3,
			eZHIB = 4,
			eZROH = 5,
			Invalid = -1
		}
	}
}
