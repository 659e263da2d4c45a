namespace XmlV2Class.Transport_Document_Container
{
	/// <summary>
	/// A document authoring system MAY optionally choose to specify whether the container is expected to be reusable (eRESUABLE) or only used once (eDISPOSABLE) throughout the container&apos;s lifetime. Information about the purpose of the container is SHOULD be recorded in the &lt;ContainerDescription&gt; element.
	/// </summary>
	public class PackageUseType : Altova.Xml.TypeBase
	{
#region Enumeration EnumValues
		public enum EnumValues : int
		{
			/// <summary>
			/// Param &lt;PackageUse&gt; = ERESUABLE
			/// </summary>
			eRESUABLE,
			/// <summary>
			/// Param &lt;PackageUse&gt; = EDISPOSABLE
			/// </summary>
			eDISPOSABLE,
			Invalid = -1
		}
#endregion

#region TypeInfo

		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_PackageUseType]); }
		}
#endregion

		public PackageUseType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // End class PackageUseType
} // End namespace XmlV2Class.Transport_Document_Container
