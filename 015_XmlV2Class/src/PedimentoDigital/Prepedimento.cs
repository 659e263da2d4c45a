#pragma warning disable 1591

namespace XmlV2Class
{
	namespace Prepedimento
	{
		/// <summary>
		/// Instantiations of this class are immutable
		/// </summary>
		public class ServiceClassification : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					// Each access builds a new SimpleType wrapper around the binder's entry at
					// this type's index.
					return new Altova.Xml.Meta.SimpleType(global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Types[global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_ti_altova_ServiceClassification]);
				}
			}

			public enum EnumValues {
				eTAXES,
				eFEES,
				eOTHER,
				/// <summary>
				/// Named values count from zero (eTAXES 0, eFEES 1, eOTHER 2), so -1 never collides
				/// with a real value.
				/// </summary>
				Invalid =-1,
			}

			

			public ServiceClassification(System.Xml.XmlNode init)
			: base(init)
			{
				// Has no members to set up, so construction only wraps the given node.
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		} // End of class

		/// <summary>
		/// Instantiations of this class are immutable
		/// </summary>
		public class ServiceType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo.binder.Types[global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo._altova_ti_altova_ServiceType]);
				}
			}

			public enum EnumValues {
				eTRANSPORT,
				eCUSTOMS,
				eSTORAGE,
				eINSURANCE,
				eFINANCIAL,
				eOTHER,
				Invalid =-1,
			}

			

			public ServiceType(System.Xml.XmlNode init)
			: base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		} // End of class
	}
}

#pragma warning restore 1591
