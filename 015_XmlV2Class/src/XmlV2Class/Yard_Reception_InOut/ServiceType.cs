namespace XmlV2Class.Yard_Reception_InOut
{
	/// <summary>&lt;summary&gt;&lt;p&gt;&amp;gt;/service&amp;gt;/ServiceType&lt;/p&gt;&lt;/summary&gt;</summary>
	public class ServiceType : Altova.Xml.TypeBase
	{

		#region Static Information

		/// <summary>The static <see cref="Altova.Xml.Meta.SimpleType"/> instance that holds meta information about the simple type.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}

		#endregion

		public ServiceType(System.Xml.XmlNode init) : base(init){ instantiateMembers(); }
		private void instantiateMembers()
		{
			//no group particles
		}

		public enum EnumValues
		{
			/// <summary>Symbol defined in "default" version</summary>
			eTRANSPORT = 0,
			/// <summary>Symbol defined in "default" version</summary>
			eCUSTOMS = 1,
			/// <summary>Symbol defined in "default" version</summary>
			eSTORAGE = 2,
			/// <summary>Symbol defined in "default" version</summary>
			eINSURANCE = 3,
			/// <summary>Symbol defined in "default" version</summary>
			eFINANCIAL = 4,
			/// <summary>Symbol defined in "default" version</summary>
			eOTHER = 5,
			Invalid = -1
		}
	}
}
