/*
 * Wraps an XML node as a simple-typed value with four enumerated strings: the constructor passes
 * the node to the base class, and StaticInfo fetches this type's schema metadata from the binder.
 */
using System.Xml;

namespace XmlV2Class.Milestone
{
	public class NotificationType : Altova.Xml.TypeBase
	{
		#region enum type EnumValues
		public enum EnumValues
		{
			eEXCEPTION,	// EXCEPTION
			eTRANSACTION,	// TRANSACTION
			eINVITATION,	// INVITATION
			eMESSAGE,	// MESSAGE
			/// <summary>
			/// Invalid is set to -1 so it cannot clash with the listed values, which C# numbers 0
			/// to 3.
			/// </summary>
			Invalid	= -1
		};
		#endregion	// enum type EnumValues

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_NotificationType]);
			}
		}

		#region Constructor
		public NotificationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructor

		void instantiateMembers() 

		{
		}
	} // end class XmlV2Class.Milestone.NotificationType
}
