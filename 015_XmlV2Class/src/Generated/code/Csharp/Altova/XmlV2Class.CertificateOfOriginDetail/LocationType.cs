/*
 * Wraps an XML node that holds one value of an enumerated simple type, with nine allowed values in
 * EnumValues and schema metadata in StaticInfo.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Attached_Documents
{
	public class LocationType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eFOR = 0,
			eCOM = 1,
			eWDC = 2,
			eCBW = 3,
			eMIX = 4,
			eTCL = 5,
			eCLI = 6,
			eSUP = 7,
			eCUS = 8,
			/// <summary>
			/// Invalid is -1, outside the 0 to 8 range of the listed values.
			/// </summary>
			Invalid = -1,
		};


		/// <summary>
		/// Hands the node to TypeBase, then runs InstantiateMembers, whose body is empty.
		/// </summary>
		public LocationType (XmlNode init) : base(init)
		{
			
			InstantiateMembers ();
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_LocationType]); }
		}

		void InstantiateMembers()
		{
		}

	}

}
