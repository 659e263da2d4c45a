/*
 * Defines the status simple type: eight index values, e0 through e7, plus Invalid at -1. It wraps
 * a node of that type but has no member accessors.
 */
using Altova.Xml;

using System.Xml;

namespace XmlV2Class.Prepedimento
{
	public class PedimentoStatusType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			e0 = 0,
			e1 = 1,
			e2 = 2,
			e3 = 3,
			e4 = 4,
			e5 = 5,
			e6 = 6,
			e7 = 7,
			/// <summary>
			/// Lies outside 0 to 7, so the Status accessor's setter rejects it with
			/// IndexOutOfRangeException.
			/// </summary>
			Invalid = -1,
		};
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_PedimentoStatusType]);
			}
		}

		#region Constructors
		public PedimentoStatusType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		#endregion // Constructors
	} // PedimentoStatusType
} // XmlV2Class.Prepedimento
