/*
 * Wraps an XML node that holds one value of an enumerated simple type, lists the allowed values in
 * EnumValues and exposes the type's schema metadata through StaticInfo.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Attached_Documents
{
	public class Agreement : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eG3 = 0,
			eTLCUEM = 1,
			eTLCAN = 2,
			eM_CR = 3,
			eM_B = 4,
			eM_CH = 5,
			eTN = 6,
			eM_U = 7,
			eM_I = 8,
			eM_N = 9,
			eAAE = 10,
			eAELC = 11,
			eNONE = 12,
			/// <summary>
			/// Invalid is -1, below the 0 to 12 range of the listed values, so it never matches one
			/// of them.
			/// </summary>
			Invalid = -1,
		};


		public Agreement (XmlNode init) : base(init)
		{
			
			InstantiateMembers ();
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			 get { return new Altova.Xml.Meta.SimpleType(Attached_Documents_TypeInfo.binder.Types[Attached_Documents_TypeInfo._altova_ti_altova_Agreement]); }
		}
	
		void InstantiateMembers()
		{
		}

	}

}
