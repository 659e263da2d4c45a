namespace XmlV2Class.Yard_Reception_InOut
{
	/// <summary>&lt;summary&gt;&lt;p&gt;&amp;gt;/service&amp;gt;/ServiceClassification&lt;/p&gt;&lt;/summary&gt;</summary>
	public class ServiceClassification : Altova.Xml.TypeBase
	{

		#region Static Information

		/// <summary>The static <see cref="Altova.Xml.Meta.SimpleType"/> instance that holds meta information about the simple type.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_ServiceClassification]);
			}
		}

		#endregion

		public ServiceClassification(System.Xml.XmlNode init) : base(init){ instantiateMembers(); }
		private void instantiateMembers()
		{
			//no group particles
		}

		public enum EnumValues
		{
			/// <summary>Symbol defined in "default" version</summary>
			eTAXES = 0,
			/// <summary>Symbol defined in "default" version</summary>
			eFEES = 1,
			/// <summary>Symbol defined in "default" version</summary>
			eOTHER = 2,
			Invalid = -1
		}
	}
}
