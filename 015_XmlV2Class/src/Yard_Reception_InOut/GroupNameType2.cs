/*
 * Wraps an XML node for a simple schema type that has metadata but no value accessor. Each read of
 * StaticInfo builds a new SimpleType from the binder's table.
 */
using System.Xml;
using Altova;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Yard_Reception_InOut
{
	public class GroupNameType2 : Altova.Xml.TypeBase
	{
		#region Static Variables
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_GroupNameType2]); }
		}
		#endregion // Static Variables

		#region Construction
		public GroupNameType2(XmlNode init)
			: base(init)
		{
			
			instantiateMembers();
		}
		#endregion // Construction

		private void instantiateMembers()
		{
		}

	} // GroupNameType2
} // Yard_Reception_InOut
