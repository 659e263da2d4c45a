/*
 * Defines the Produce simple type with four index values, eNO_1_ through eYES at 0 to 3, plus
 * Invalid at -1. It wraps a node of that type and has no member accessors.
 */
using Altova.Xml;

using System.Xml;

namespace XmlV2Class.Prepedimento
{
	public class Produce : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eNO_1_ = 0,
			eNO_2_ = 1,
			eNO_3_ = 2,
			eYES = 3,
			Invalid = -1,
		};
		/// <summary>
		/// Builds a new SimpleType metadata object from the binder's type table on every access.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_Produce]);
			}
		}

		#region Constructors
		public Produce(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Constructors
	} // Produce
} // XmlV2Class.Prepedimento
