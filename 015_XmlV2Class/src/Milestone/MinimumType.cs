/*
 * Wraps an XML node as a simple-typed value with two enumerated strings, and exposes schema
 * metadata looked up in the shared binder type table.
 */
using System.Xml;

namespace XmlV2Class.Milestone
{
	public class MinimumType : Altova.Xml.TypeBase
	{
		#region enum type EnumValues
		public enum EnumValues
		{
			eUM,	// UM
			eCOST,	// COST
			Invalid	= -1
		};
		#endregion	// enum type EnumValues

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Indexes the binder's Types table by this type's constant, wrapping the entry in
				// a new SimpleType on every access.
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_MinimumType]);
			}
		}

		#region Constructor
		public MinimumType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructor

		void instantiateMembers() 

		{
		}
	} // end class XmlV2Class.Milestone.MinimumType
}
