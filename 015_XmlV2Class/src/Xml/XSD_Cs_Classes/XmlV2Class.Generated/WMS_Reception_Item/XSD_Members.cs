/*
 * Wraps an XML node as the PackageUseType schema type and lists the enumeration values it may
 * hold.
 */
using Altova.Xml;
using Altova.Xml.Meta;
using System.Xml;

namespace XmlV2Class.WMS_Reception_Item
{
	#region PackageUseType

	public partial class PackageUseType : Altova.Xml.TypeBase
	{
		public PackageUseType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

		private void instantiateMembers()
		{
		}

		public enum EnumValues : int
		{
			eRESUABLE = 0,
			eDISPOSABLE = 1,
			/// <summary>
			/// Invalid takes -1, outside the 0 and 1 codes of the two schema values.
			/// </summary>
			Invalid = -1,
		}

	}
	#endregion

}
