/*
 * Wraps an XML node as a simple schema type whose allowed values are listed by EnumValues, with no
 * member accessors of its own.
 */
namespace XmlV2Class.Yard_Reception
{
	public class CostType : Altova.Xml.TypeBase
	{
		#region Static
		public new static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_CostType]); } }
		#endregion
	
		#region Constructors
		public CostType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion
		
		private void instantiateMembers()
		{
		}
		public enum EnumValues
		{
			/// <summary>
			/// Invalid is -1, which keeps it outside the zero-based range of the listed values.
			/// </summary>
			Invalid = -1,
			ePER = 0,
			eFLAT = 1,
		};
	}

}
