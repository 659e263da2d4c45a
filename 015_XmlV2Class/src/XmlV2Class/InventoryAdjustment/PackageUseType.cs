using System.Xml;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class
{
	namespace InventoryAdjustment
	{

		/// <summary>
		/// <para>XML Schema definition (from schema component):</para>
		/// <code>
		///  &lt;xs:simpleType name="packageUseType"&gt;
		///    &lt;xs:annotation&gt;
		///      &lt;xs:documentation&gt;
		///        Property: Container packageUse attribute type
		///      &lt;/xs:documentation&gt;
		///    &lt;/xs:annotation&gt;
		///    &lt;xs:restriction base="xs:NMTOKEN"&gt;
		///      &lt;xs:enumeration value="REUSABLE"/&gt;
		///      &lt;xs:enumeration value="DISPOSABLE"/&gt;
		///    &lt;/xs:restriction&gt;
		///  &lt;/xs:simpleType&gt;
		/// </code>
		/// </summary>
		public class PackageUseType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns the metadata information for the XML Schema datatype represented by this class.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(InventoryAdjustment.InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment.InventoryAdjustment_TypeInfo._altova_ti_altova_PackageUseType]);
				}
			}

			public PackageUseType(XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			// Enumeration constants
			public enum EnumValues : int
			{
				/// <summary>
				/// <para>The enumerator. </para>
				/// </summary>
				eREUSABLE = 0,

				/// <summary>
				/// <para>The enumerator. </para>
				/// </summary>
				eDISPOSABLE = 1,

				Invalid = -1,
			}
		} // PackageUseType
	}
}
